/*
 * Polled repeating timer: after OpenTimer, CheckTime returns true once per SetTime milliseconds;
 * loop counts firings before it stops itself, while zero or negative never reach 1 and run until
 * StopTimer.
 */
using UnityEngine;

public class Timer 
{
	private double SetTime;		//设置时间
	private int loop;			//循环次数
	private double BeginTime;	//计时开始时间
	public bool IsOpenTimer;	//是否开启计时器
	private int DQloop;	//当前循环次数
	public Timer (double IniTime,int IniLoop)
	{
		SetTime = IniTime;
		loop = IniLoop;
	}
	public void OpenTimer()
	{
		BeginTime = Time.time;
		DQloop=this.loop;
		IsOpenTimer = true;
	}
	public void StopTimer()
	{
		BeginTime = Time.time;
			DQloop=this.loop;
		IsOpenTimer = false;
	}
	public void SetTimer(double IniTime, int IniLoop)
	{
		StopTimer ();
		SetTime = IniTime;
		loop = IniLoop;
	}
	
	//检测时间
	public bool CheckTime()
	{
		if(IsOpenTimer && (Time.time - BeginTime) >= SetTime/1000)
		{
			// Moves BeginTime forward by one period and keeps any overshoot: 5 ms from 1.000 s,
			// checked at 1.016 s, gives 1.005.
			BeginTime = Time.time - (Time.time - BeginTime - SetTime/1000);
			if(DQloop==1)
			{
				IsOpenTimer=false;
				DQloop=this.loop;
			}
			else
			{
				DQloop--;
			}
			return true;
		}
		return false;
	}
}
