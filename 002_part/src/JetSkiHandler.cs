using UnityEngine;

/// <summary>
/// On the player's jet ski: the run's distance and time. The gameplay raises coinCount and
/// jumpCount.
/// </summary>
public class JetSkiHandler : MonoBehaviour
{
	private static JetSkiHandler _instance = null;

	public int meters;
	public string timerFormatted = "00:00";
	public int coinCount;
	public int jumpCount;

	Vector3 startPosition;
	float runTime;

	public static JetSkiHandler Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(JetSkiHandler)) as JetSkiHandler;
			}
			return _instance;
		}
	}

	void Start()
	{
		startPosition = transform.position;
	}

	void Update()
	{
		// Whole metres from where the run started, and the time as mm:ss.
		meters = (int)Vector3.Distance(startPosition, transform.position);
		runTime += Time.deltaTime;
		timerFormatted = string.Format("{0:00}:{1:00}", (int)runTime / 60, (int)runTime % 60);
	}
}
