/*
 * Picks a random heading drift: rollForHeading draws a roll below rollRange, and rollForAmount
 * maps that roll, through the exit and slider setups held by setupConfigManager, to an amount, an
 * animation number and a time kept in public fields for other code to read. Update refreshes
 * rollRange from the shared setup every frame. A roll made before the first Update draws from
 * range 0 and gets roll 0.
 */
using UnityEngine;

public class headingScript : MonoBehaviour
{
    public GameObject PlayerScript;
    public GameObject sliderConfig;
    public int headingRoll;
    public float offHeadingAmount;
    public int animNum;
    public float offHeadingTime;

    public int rollRange;


    // Start is called before the first frame update
    void Start()
    {
       
    }

    /// <summary>
    /// rollForAmount reads headingRoll directly, so calling it on its own reuses the previous roll.
    /// </summary>
    public void rollForHeading()
    {
        // The integer overload excludes the upper bound, so rolls run from 0 to rollRange - 1;
        // with rollRange 300 each of rolls 1 to 7 has a 1 in 300 chance, and with rollRange 7 roll
        // 7 can never come up.
        headingRoll = Random.Range(0, rollRange);
        Debug.Log("Roll:" + headingRoll);
        rollForAmount();
    }

    

    /// <summary>
    /// Each result is only an amount, an animation number and a time. If the exit or slider
    /// setup matches no branch, all three keep their previous values.
    /// </summary>
    public void rollForAmount()
    {
        // Exit setups 0, 1, 2 and 6 share these tables, chosen by slider setup. Slider values other
        // than 0, 1 and 2 change nothing.
        if (setupConfigManager.instance.pcConfiguration == 0 || setupConfigManager.instance.pcConfiguration == 1 || setupConfigManager.instance.pcConfiguration == 2 || setupConfigManager.instance.pcConfiguration == 6)
        {
            if (setupConfigManager.instance.sliderConfiguration == 0 || setupConfigManager.instance.sliderConfiguration == 2)
            {

                // Roll 0 and rolls of 8 or more fall to the final else, whose amount is an integer
                // from -50 to 49 stored as a float.
                if (headingRoll == 1)
                {
                    offHeadingAmount = Random.Range(-100, -250);
                    animNum = 1;
                    offHeadingTime = 15f;
                }
                else if (headingRoll == 2)
                {
                    offHeadingAmount = Random.Range(100, 250);
                    animNum = 2;
                    offHeadingTime = 15f;
                }
                else if (headingRoll == 3)
                {
                    offHeadingAmount = Random.Range(300, 400);
                    animNum = 3;
                    offHeadingTime = 35f;
                }
                else if (headingRoll == 4)
                {
                    // Equal bounds return that bound, so this amount is always 100; likewise the
                    // roll 7 amount below is always 0.
                    offHeadingAmount = Random.Range(100, 100);
                    animNum = 4;
                    offHeadingTime = 35f;
                }
                else if (headingRoll == 5)
                {
                    offHeadingAmount = Random.Range(-200, 200);
                    animNum = 5;
                    offHeadingTime = 45f;
                }
                else if (headingRoll == 6)
                {
                    offHeadingAmount = Random.Range(-200, 200);
                    animNum = 6;
                    offHeadingTime = 45f;
                }
                else if (headingRoll == 7)
                {
                    // Roll 7 and the default branch here leave offHeadingTime at whatever an
                    // earlier roll set.
                    offHeadingAmount = Random.Range(0, 0);
                    animNum = 7;
                }
                else
                {
                    offHeadingAmount = Random.Range(-50, 50);
                    animNum = 0;
                }

            }
            else if (setupConfigManager.instance.sliderConfiguration == 1)
            {
                // 80s configuration

                if (headingRoll == 4)
                {
                    // Under slider setup 1 every roll except 7 gets a time of 80; rolls 1 to 3
                    // have no branch of their own and take the default.
                    offHeadingAmount = Random.Range(100, 100);
                    animNum = 4;
                    offHeadingTime = 80f;
                }
                else if (headingRoll == 5)
                {
                    offHeadingAmount = Random.Range(50, 100);
                    animNum = 5;
                    offHeadingTime = 80f;
                }
                else if (headingRoll == 6)
                {
                    offHeadingAmount = Random.Range(50, 100);
                    animNum = 6;
                    offHeadingTime = 80f;
                }
                else if (headingRoll == 7)
                {
                    offHeadingAmount = Random.Range(0, 0);
                    animNum = 7;
                }
                else
                {
                    offHeadingAmount = Random.Range(-50, 50);
                    animNum = 0;
                    offHeadingTime = 80f;
                }
            }
        }
        else if (setupConfigManager.instance.pcConfiguration == 4 || setupConfigManager.instance.pcConfiguration == 5)
        {
            // Exit setups 4 and 5 ignore the slider setup and use only rolls 1 to 4.
            if (headingRoll == 1)
            {
                offHeadingAmount = Random.Range(-50, -250);
                animNum = 1;
                offHeadingTime = 30f;
            }
            else if (headingRoll == 2)
            {
                offHeadingAmount = Random.Range(50, 250);
                animNum = 2;
                offHeadingTime = 30f;
            }
            else if (headingRoll == 3)
            {
                // Roll 3 here gives an amount from 400 to 499, the highest values in the method.
                offHeadingAmount = Random.Range(400, 500);
                animNum = 3;
                offHeadingTime = 30f;
            }
            else if (headingRoll == 4)
            {
                // Roll 0 and rolls of 5 or more take the default below.
                offHeadingAmount = Random.Range(50, 300);
                animNum = 4;
                offHeadingTime = 45f;
            } else
            {
                offHeadingAmount = Random.Range(-50, 50);
                animNum = 0;
                offHeadingTime = 15f;
            }
        } 
        else if (setupConfigManager.instance.pcConfiguration == 3)
        {
            // Exit setup 3 has the smallest drifts, and its default is only -10 to 9.
            if (headingRoll == 1)
            {
                offHeadingAmount = Random.Range(-50, -100);
                animNum = 1;
                offHeadingTime = 30f;
            }
            else if (headingRoll == 2)
            {
                offHeadingAmount = Random.Range(50, 100);
                animNum = 2;
                offHeadingTime = 30f;
            }
            else if (headingRoll == 3)
            {
                // Rolls 2 and 3 draw the same 50 to 99 range and differ only in animation number.
                offHeadingAmount = Random.Range(50, 100);
                animNum = 3;
                offHeadingTime = 30f;
            } else
            {
                offHeadingAmount = Random.Range(-10, 10);
                animNum = 0;
                offHeadingTime = 15f;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Setup values 0 to 4 map to ranges 300, 150, 75, 50 and 7, and any other value leaves
        // rollRange as it was; a smaller range makes the numbered rolls far likelier, e.g. roll 1
        // goes from 1 in 300 to 1 in 7.
        if (setupConfigManager.instance.rollRange == 0)
        {
            rollRange = 300;
        }else if (setupConfigManager.instance.rollRange == 1)
        {
            rollRange = 150;
        }
        else if (setupConfigManager.instance.rollRange == 2)
        {
            rollRange = 75;
        }
        else if (setupConfigManager.instance.rollRange == 3)
        {
            rollRange = 50;
        }
        else if (setupConfigManager.instance.rollRange == 4)
        {
            rollRange = 7;
        }

    }
}
