/*
 * Counts CurrentTime down with repeating invokes, shows it as text every frame, and sends
 * LevelFailed to gController when it reaches zero. Each tick runs every Interval/60 seconds and
 * subtracts Interval, so the value drains at 60 units per real second: starting from 3600, it
 * reaches zero after 60 seconds. A hurry indicator appears once when the value is above 650 and at
 * most 700. It hides after 5 seconds, or when the value rises above 700.
 */
using System;

using UnityEngine.UI;
using UnityEngine;


public class Timer : MonoBehaviour
{
    public float MaxTime;
    public float CurrentTime;
    public float CurrentTimeSeconds;
    public string formatedTime;
    public Text TimerText;
    public GameObject gController;
    public GameObject HurryText;

    public bool isHurry;
    public bool isRunning;
    public bool isCheckPointFormat;

    private float Interval = 7f;

	public Timer()
	{
		
	}

    void Start()
    {
        if (HurryText)
        {
            HurryText.SetActive(false);
        }
        // Start leaves the timer stopped until StartTimer is called. It also marks hurry as
        // already shown for the first 5 seconds, so the indicator cannot appear then.
        StopTimer();
        isHurry = true;
        Invoke("InitHuury", 5);
    }

    void TimerTickMS()
    {
        CurrentTime-=Interval;
        TimeOver();
    }

    void InitHuury()
    {
        isHurry = false;
    }
    void Update()
    {
        // Dividing by 60 matches the 60 units that drain per real second.
        CurrentTimeSeconds = CurrentTime / 60;
        formatedTime = GetTImeValueFormated();
        TimerText.text = GetTImeValueFormated();
    }

    public void ResetTimer()
    {
        CurrentTime = MaxTime;
    }

    /// <summary>
    /// Gets the formated time.
    /// </summary>
    /// <value>The T ime value formated.</value>
    private string GetTImeValueFormated()
    {
        TimeSpan ts = TimeSpan.FromSeconds(CurrentTime);
        string time = null;
        if (isCheckPointFormat)
        {
            time = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
        }else
        {
            // FromSeconds treats CurrentTime as seconds, so 3600 reads 01:00 here and 01:00:00 in
            // checkpoint format.
            time = string.Format("{0:D2}:{1:D2}", ts.Hours, ts.Minutes);
		}

		if (CurrentTime > 650 && CurrentTime <= 700 && !isHurry)
		{
            isHurry = true;
            if (HurryText)
            {
                HurryText.SetActive(true);
            }
			Invoke("HideHurry",5);
		}else
		{
			if(CurrentTime> 700 &&  isHurry)
			{
				HideHurry();
            }
        }
		return time;
    }

	public void HideHurry()
	{
        if (HurryText)
        {
            HurryText.SetActive(false);
        }
        isHurry = false;
    }

    public void StartTimer(float startTime)
    {
        Debug.Log("Timer Scripts StrtTimer");
        // A running timer's repeating tick is cancelled first, so restarting never leaves two
        // ticks draining the value.
        if (isRunning)
        {
            CancelInvoke("TimerTickMS");
        }
        InvokeRepeating("TimerTickMS", Interval/60, Interval/60);
        isRunning = true;
        CurrentTime = startTime;
        TimerText.text = GetTImeValueFormated();
	}

    public void StopTimer()
    {
        if (isRunning)
        {
            isRunning = false;
            CancelInvoke("TimerTickMS");
        }
    }

    public void TimeOver()
    {
        if(CurrentTime<=0)
        {
            Debug.Log("Time's Up . . . . .. . . . .  .");
            CancelInvoke("TimerTickMS");
            gController.SendMessage("LevelFailed");
        }
    }

    public void PauseTimer()
    {
        if (isRunning)
        {
            isRunning = false;
            CancelInvoke("TimerTickMS");
        }
    }

    public void ResumeTimer()
    {
        if (!isRunning)
        {
            InvokeRepeating("TimerTickMS",Interval/60 , Interval/60);            
            isRunning = true;
        }
    }

}
