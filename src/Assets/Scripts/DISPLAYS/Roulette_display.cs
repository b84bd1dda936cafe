/*
 * Runs a red/black/green wheel game staked from the shared balance addingtobet.money. Start draws
 * the landing number before any bet, and again after each collect. placebet locks betting and
 * starts spinwheel, which after five seconds maps that number to roll and shows the colour.
 * collect pays by roll and the picked colour, then resets the table. Buttons move amounts between
 * the static betammount and the balance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI; 
public class roulettedisplays : MonoBehaviour
{
public GameObject moneydisplay;
public GameObject betdisplay;
public GameObject betprotect;
public GameObject collectmoney;

public GameObject red;
public GameObject green;
public GameObject black;
public GameObject redpicked;
public GameObject greenpicked;
public GameObject blackpicked;
public GameObject spin;
/// <summary>
/// Static, so every instance shares one stake; it is a separate field from addingtobet.betammount.
/// </summary>
public static float betammount;
public float numberlandedon;

public float roll;

public void selectRed()
{
    redpicked.SetActive(true);
    blackpicked.SetActive(false);
    greenpicked.SetActive(false);
}
public void selectgreen()
{
    redpicked.SetActive(false);
    blackpicked.SetActive(false);
    greenpicked.SetActive(true);
}
public void selectblack()
{
    redpicked.SetActive(false);
    blackpicked.SetActive(true);
    greenpicked.SetActive(false);
}


public void placebet()
{
   if(betammount >=0)
    
   {
    betprotect.SetActive(true);
    StartCoroutine(spinwheel());  
   } 
}

public void collect()
    {
        // roll is 1 for black, 2 for red and 3 for green. A win multiplies the stake and adds it
        // to money, while a loss only zeroes it, because raising the stake already took it from
        // money. Example: 5 on black with roll 1 pays 10.
        if(roll == 1)
        {
            if(blackpicked.activeInHierarchy)
            {
            betammount *= 2;
            addingtobet.money += betammount;
            betammount = 0;
            }
            else
            {
           betammount = 0;
            }
        }




         if(roll == 2)
        {
            if(redpicked.activeInHierarchy)
            {
            betammount *= 2;
            addingtobet.money += betammount;
            betammount = 0;
            }
            else
            {
           betammount = 0;
            }
        }

         
         if(roll == 3)
        {
            if(greenpicked.activeInHierarchy)
            {
            // Green pays 14 times the stake, so a bet of 2 returns 28.
            betammount *= 14;
            addingtobet.money += betammount;
            betammount = 0;
            }
            else
            {
           betammount = 0;
            }
        }
        betprotect.SetActive(false);
        black.SetActive(false);
        red.SetActive(false);
        green.SetActive(false);
        collectmoney.SetActive(false);
        // Draws the next landing number for the following spin.
        Start();
    }





    public void plusone()
   {
       if(addingtobet.money >= 0.99)
       {
       betammount+=1;
       addingtobet.money -=1;
       }
   }

   public void plusfive()
   {
       if(addingtobet.money >= 4.99)
       {
       betammount +=5;
       addingtobet.money -=5;
       }
   }

   public void plusten()
   {
       if(addingtobet.money >= 9.99)
       {
       betammount +=10;
       addingtobet.money -= 10;
       }
   }

   public void half()
   {
       // The halved bet equals the half that was removed, so a bet of 7 becomes 3.5 and money
       // gains 3.5.
       betammount /= 2;
       addingtobet.money += betammount;
   }

   public void minusone()
   {
       if(betammount >= 1)
       {
       betammount -=1;
       addingtobet.money +=1;
       }
   }

   public void minusfive()
   {
       if(betammount >= 5)
       {
       betammount -=5;
       addingtobet.money +=5;
       }
   }

   public void minusten()
   {
       if(betammount >= 10)
       {
       betammount -=10;
       addingtobet.money +=10;
       }
   }
   public void clear()
   {
       addingtobet.money += betammount;
       betammount = 0;
   }
    void Start()
    {
        // The integer overload is used, so the value is a whole number from 1 to 39, with the
        // upper bound excluded.
        numberlandedon = Random.Range(1, 40);

    }

    // Update is called once per frame
    void Update()
    {
        moneydisplay.GetComponent<Text>().text = "$" + addingtobet.money;
        betdisplay.GetComponent<Text>().text = "bet = " + betammount;
    }
    IEnumerator spinwheel()
    {
        spin.SetActive(true);
        yield return new WaitForSeconds(5f);

        // Black covers 1–19 and red covers 21–39, 19 numbers each; only 20 is green.
        if(numberlandedon <= 19)
         {
            roll = 1;
            black.SetActive(true);
         }
         if(numberlandedon >=21)
         {
            roll = 2;
            red.SetActive(true);
         }
         if(numberlandedon ==20)
         {
            roll = 3;
            green.SetActive(true);
         }
        collectmoney.SetActive(true);
        spin.SetActive(false); 
    }
}
