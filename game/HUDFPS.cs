using UnityEngine;

public class HUDFPS : MonoBehaviour{
	
	
	
	
	
	public float updateInterval = 0.5f;
	public UILabel Label_Fps;
	private float accum   = 0; // FPS accumulated over the interval
	private int   frames  = 0; // Frames drawn over the interval
	private float timeleft ; // Left time for current interval

	void Awake()
	{
		Application.targetFrameRate = 60;
	}
	
	void Start()
	{
		timeleft = updateInterval;
	}
	
	void Update()
	{
		timeleft -= Time.deltaTime;
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// display two fractional digits (f2 format)
			float fps = accum/frames;
			Label_Fps.text = System.String.Format("{0:F2} FPS",fps);
			
			if(fps < 10)
				Label_Fps.color = Color.red;
			else if(fps < 30)
				Label_Fps.color =  Color.yellow;
			else
				Label_Fps.color =  Color.green;
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}






}
