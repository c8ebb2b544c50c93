/*
 * Plain stand-in for the Unity engine's input events: the host delivers a player's tap on an
 * object as the engine does, by sending it OnMouseDown.
 */
namespace UnityEngine.EventSystems
{
    public static class EventSystem
    {
        public static void Tap(GameObject target)
        {
            target.SendMessage("OnMouseDown");
        }
    }
}
