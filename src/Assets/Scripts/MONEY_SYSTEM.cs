/*
 * Holds the static balance money used by both games, along with the crash game's stake, and its
 * buttons move amounts between the two. cashingout pays the stake times the live goingup.crash
 * multiplier. Update refreshes the text and clears the stake when it is negative or while a crash
 * is showing.
 */
using UnityEngine;
using UnityEngine.UI; 



public class addingtobet : MonoBehaviour
{
   public GameObject betdisply;
   public GameObject moneydisplay;
   public GameObject cashout;
   public GameObject crashed;
   public GameObject betprotect;

   
    public static float betammount = 0;
    public static float money = 5;

     public void cashingout()
   {
       
       // Example: a stake of 10 at multiplier 1.5 adds 15 to money.
       betammount *= goingup.crash;
       money += betammount;
       betammount = 0;
       
   }
    public void plusone()
   {
       if(money >= 0.99)
       {
       betammount+=1;
       money -=1;
       }
   }

   public void plusfive()
   {
       if(money >= 4.99)
       {
       betammount +=5;
       money -=5;
       }
   }

   public void plusten()
   {
       if(money >= 9.99)
       {
       betammount +=10;
       money -= 10;
       }
   }

   public void half()
   {
       betammount /= 2;
       money += betammount;
   }

   public void minusone()
   {
       if(betammount >= 1)
       {
       betammount -=1;
       money +=1;
       }
   }

   public void minusfive()
   {
       if(betammount >= 5)
       {
       betammount -=5;
       money +=5;
       }
   }

   public void minusten()
   {
       if(betammount >= 10)
       {
       betammount -=10;
       money +=10;
       }
   }
   public void clear()
   {
       money += betammount;
       betammount = 0;
   }
    
    // Update is called once per frame
    void Update()
    {
        betdisply.GetComponent<Text>().text = "bet = " + betammount;
        moneydisplay.GetComponent<Text>().text = "$" + money;

        if(betammount <= -0.001)
        {
            betammount = 0;
        }
        // In a lost round the stake was already taken from money, so zeroing it here forfeits it.
        if(crashed.activeInHierarchy)
        {
            betammount = 0;
        }
    }
}
