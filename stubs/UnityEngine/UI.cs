/*
 * Plain stand-in for the Unity engine's UI: a button with its click event, an image and a text
 * label. Nothing is drawn; a host reads the fields to tell what the screen shows.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void Invoke()
            {
                foreach (Action call in listeners.ToArray())
                {
                    call();
                }
            }
        }
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
