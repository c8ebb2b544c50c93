/*
 * Drops a row of six falling items once a second while a round runs. caseManager picks a pattern
 * at random, and each pattern instantiates Corn or CottonCandy prefabs across six columns at y =
 * 5.5, setting their Movement speed to 3. Update stops the repeating call on game over and starts
 * it again when play resumes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Spawner : MonoBehaviour
{
    public GameObject Corn;
    public GameObject CottonCandy;
    // Start is called before the first frame update
    private GameObject player;
    void Start()
    {
        player = GameObject.Find("Main Camera");       
        // No delay, then every second; the name string must match the method name exactly.
        InvokeRepeating("caseManager", 0f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        if(player.GetComponent<HelloWorld>().checkGameOver()){
        CancelInvoke();
        }
        else if(!IsInvoking("caseManager")){
        InvokeRepeating("caseManager", 0f, 1f);
        }
    }
    public void Spawn()
    {
        int [] caseOptions = new int [6];
        int [] scoreValue = new int[2];
        for(int i = 0; i<6; i++)
        {
            caseOptions[i] = Random.Range(0, 1);
        }
        for(int i = 0; i<6; i++)
        {
            if(caseOptions[i] == 0)
            {
                scoreValue[0]++;
            }
            if(caseOptions[i] == 1)
            {
                scoreValue[1]++;
            }
        }
        
    }
    public void caseManager()
    {
        // Integer range gives -3 to 3, seven values: 1 and -1 give allGood, -2 and 3 majorityCase,
        // 2 reverseMajority, and -3 or 0 fall to equalsCase, so the chances are 2/7, 2/7, 1/7 and
        // 2/7.
        int randomCase = Random.Range(-3,4);
        if(randomCase == 1)
        {
            allGood();
        }
        else if(randomCase == 2)
        {
            reverseMajority();
            // hard difficulty
        }
        else if(randomCase == 3)
        {
            majorityCase();
        }
        else if(randomCase == -1)
        {
            allGood();
        }
        else if(randomCase == -2)
        {
            majorityCase();
        }
        else{
             equalsCase();
        }
    }

    /// <summary>
    /// Fills all six columns with CottonCandy.
    /// </summary>
    public void allBad()
    {
        for (int i = 0; i<6; i++){
        var item = Instantiate(CottonCandy, new Vector3(-2.5f+i, 5.5f, 0f), Quaternion.identity);
        item.GetComponent<Movement>().speed = 3f;
        }
    } 
    public void allGood()
    {
        // Fills all six columns with Corn, none flagged oddOne.
        for (int i = 0; i<6; i++){
        var item = Instantiate(Corn, new Vector3(-2.5f+i, 5.5f, 0f), Quaternion.identity);
        item.GetComponent<Movement>().speed = 3f;
        }
    }
     /// <summary>
     /// Four random columns get Corn and the other two get CottonCandy, marked oddOne on both its
     /// Movement and DestroyOnClick2 components.
     /// </summary>
     public void majorityCase()
    {
        int[] numbers = new int [6];
        var afterRandomList = new List<int>();
        int num;
        // Rejection sampling: draws 0 to 5 until an unused value comes up, building a permutation
        // of the six column indices such as 3, 0, 5, 1, 4, 2.
        for (int i = 0; i<6; i++)
        { 
            //shuffle
            do 
            {
                num = Random.Range(0,6);
            } while(afterRandomList.Contains(num));
            afterRandomList.Add(num);
        }
        
        // The first four indices dequeued are marked 1 and the last two 2; with 3, 0, 5, 1, 4, 2,
        // columns 3, 0, 5 and 1 get 1 and columns 4 and 2 get 2.
        Queue<int> shuffled = new Queue<int>(afterRandomList);
        for( int i = 0; i <4; i ++ )
        {
            numbers[shuffled.Peek()] = 1;
            shuffled.Dequeue();
        }
        for( int i = 0; i <2 ; i ++ )
        {
            numbers[shuffled.Peek()] = 2;
            shuffled.Dequeue();
        }
        // Column i sits at x = -2.5 + i, so the six items run from -2.5 to 2.5, one unit apart and
        // centred on 0.
        for (int i = 0; i<6; i++)
        {
            if(numbers[i] == 1)
            {
                var item = Instantiate(Corn, new Vector3(-2.5f+i, 5.5f, 0f), Quaternion.identity);
                item.GetComponent<Movement>().speed = 3f;
            }
            if(numbers[i] == 2)
            {
                var item = Instantiate(CottonCandy, new Vector3(-2.5f+i, 5.5f, 0f), Quaternion.identity);
                item.GetComponent<Movement>().speed = 3f;
                item.GetComponent<Movement>().oddOne = true;
                item.GetComponent<DestroyOnClick2>().oddOne = true;
            }
        }
    }
    /// <summary>
    /// Same shuffle as majorityCase with the prefabs swapped: four CottonCandy and two Corn flagged
    /// oddOne.
    /// </summary>
    public void reverseMajority()
    {
        int[] numbers = new int [6];
        var afterRandomList = new List<int>();
        int num;
        for (int i = 0; i<6; i++)
        { 
            //shuffle
            do 
            {
                num = Random.Range(0,6);
            } while(afterRandomList.Contains(num));
            afterRandomList.Add(num);
        }
        
        Queue<int> shuffled = new Queue<int>(afterRandomList);
        for( int i = 0; i <4; i ++ )
        {
            numbers[shuffled.Peek()] = 1;
            shuffled.Dequeue();
        }
        for( int i = 0; i <2 ; i ++ )
        {
            numbers[shuffled.Peek()] = 2;
            shuffled.Dequeue();
        }
        for (int i = 0; i<6; i++)
        {
            if(numbers[i] == 1)
            {
                var item = Instantiate(CottonCandy, new Vector3(-2.5f+i, 5.5f, 0f), Quaternion.identity);
                item.GetComponent<Movement>().speed = 3f;
            }
            if(numbers[i] == 2)
            {
                var item = Instantiate(Corn, new Vector3(-2.5f+i, 5.5f, 0f), Quaternion.identity);
                item.GetComponent<Movement>().speed = 3f;
                item.GetComponent<Movement>().oddOne = true;
                item.GetComponent<DestroyOnClick2>().oddOne = true;
            }
        }
    }
    /// <summary>
    /// A three-three split: three random columns get CottonCandy and three get Corn, and each Corn
    /// is flagged oddOne.
    /// </summary>
    public void equalsCase()
    {
        int[] numbers = new int [6];
        var afterRandomList = new List<int>();
        int num;
        for (int i = 0; i<6; i++)
        { 
            //shuffle
            do 
            {
                num = Random.Range(0,6);
            } while(afterRandomList.Contains(num));
            afterRandomList.Add(num);
        }
        
        Queue<int> shuffled = new Queue<int>(afterRandomList);
        // Every index is assigned 1 or 2 across both loops, so no column is left empty.
        for( int i = 0; i <3; i ++ )
        {
            numbers[shuffled.Peek()] = 1;
            shuffled.Dequeue();
        }
        for( int i = 0; i <3 ; i ++ )
        {
            numbers[shuffled.Peek()] = 2;
            shuffled.Dequeue();
        }
        for (int i = 0; i<6; i++)
        {
            if(numbers[i] == 1)
            {
                var item = Instantiate(CottonCandy, new Vector3(-2.5f+i, 5.5f, 0f), Quaternion.identity);
                item.GetComponent<Movement>().speed = 3f;
            }
            if(numbers[i] == 2)
            {
                var item = Instantiate(Corn, new Vector3(-2.5f+i, 5.5f, 0f), Quaternion.identity);
                item.GetComponent<Movement>().speed = 3f;
                item.GetComponent<Movement>().oddOne = true;
                item.GetComponent<DestroyOnClick2>().oddOne = true;
            }
        }
    }
    
}
