/*
 * Drives the crash multiplier. Start draws a hidden crash point, and placebet nudges the
 * multiplier from 0.99 to about 1 so that Update begins growing it while betprotect is active.
 * Every frame Update checks whether the multiplier has reached the crash point. On a crash the
 * multiplier and growth rate reset, the crashed screens appear, cash out is hidden and Start draws
 * a new point. restetgame hides those screens and betprotect, which stops growth until the next
 * bet.
 */
using UnityEngine;
using UnityEngine.UI; 

public class goingup : MonoBehaviour
{
    public static float crash = 0.99f;
    public static float addval = 0f;
    public GameObject crashdisplay;
    public GameObject crashedbutton;
    public GameObject crashed;
    public GameObject cashingoutbutton;
    public GameObject betprotect;

    float numberthatcrashedon;
    float numberthatcrashedonLOW;
    float numberthatcrashedonMED;
    float numberthatcrashedonHIGH;
    float numberthatcrashedonVEYHIGH;
    float numberthatcrashedonEXTEME;

    
    public void restetgame()
    {
        crashed.SetActive(false);
        crashedbutton.SetActive(false);
        betprotect.SetActive(false);
    }
    private void Start()
    {
        
   numberthatcrashedonLOW = Random.Range(1f,3.0f);
   numberthatcrashedonMED = Random.Range(2f,6.0f);
   numberthatcrashedonHIGH = Random.Range(5f,10.0f);
   numberthatcrashedonVEYHIGH = Random.Range(9f,50.0f);
   numberthatcrashedonEXTEME = Random.Range(49f,1000.0f);

   if(numberthatcrashedonLOW <= 1.6)
   {
       numberthatcrashedon = 0.98f;
   }
   // Below 2.0 the LOW draw itself becomes the crash point; from 2.0 up, each tier escalates to
   // the next tier's draw. Example: LOW 2.4 and MED 3.1 give 3.1, while MED 5.5 and HIGH 7 give 7.
   if(numberthatcrashedonLOW >= 2.0)
   {
        numberthatcrashedonLOW = numberthatcrashedonMED;
        if(numberthatcrashedonMED >= 5.0)
        {
            numberthatcrashedonMED = numberthatcrashedonHIGH;
            if(numberthatcrashedonHIGH >= 8.0)
            {
                numberthatcrashedonHIGH = numberthatcrashedonVEYHIGH; 
                if (numberthatcrashedonVEYHIGH >= 45.0)
                {
                   numberthatcrashedon = numberthatcrashedonEXTEME; 
                }else
                {
                numberthatcrashedon = numberthatcrashedonVEYHIGH;
                }
            }else
            {
                numberthatcrashedon = numberthatcrashedonHIGH;  
            }
        }else
        {
            numberthatcrashedon = numberthatcrashedonMED;
        }

   }
   else
   {
       numberthatcrashedon = numberthatcrashedonLOW;
   }

}
    public void placebet()
    {
        betprotect.SetActive(true);
        cashingoutbutton.SetActive(true);
        // Lifts the multiplier from 0.99 toward 1 so the crash >= 1 test in Update lets it start
        // growing.
        crash +=0.01f;
    }

    // Update is called once per frame
    void Update()
    {
        crashdisplay.GetComponent<Text>().text = "X " + crash;

        if(crash >= numberthatcrashedon)
        {
            crash = 0.99f;
            addval = 0f;
            crashedbutton.SetActive(true);
            crashed.SetActive(true);
            cashingoutbutton.SetActive(false);
            Start();
            
        }

        if(betprotect.activeInHierarchy)
        {
            // The rate climbs by 0.01 per second and the multiplier climbs by the rate, so growth
            // speeds up over time. After about 10 seconds the multiplier is near 1 + 0.005 × 10² =
            // 1.5.
            addval += 0.01f * Time.deltaTime;
           
            if(crash >= 1) 
            {
                crash += addval *Time.deltaTime;
            }
           
        }
        
    }
}
