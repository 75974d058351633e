/*
 * Tilts the object around its local Z axis from the phone's sideways acceleration, zeroing tiny
 * readings and optionally low-pass smoothing them.
 */
using UnityEngine;

public class AccelerometerInputTest : MonoBehaviour
{
	//--> 휴대폰의 가속도 체섹
	public float LowPassFilterFactor;
	public float lowPassValueX;  //--> 데이터 누적 값
	public float AccelerometerUpdateInterval = 0.016666668f;
	public float LowPassKernelWidthInSeconds = 1f;
	public bool useLerp = true;  //--> 비선형적인 느낌으로체크

	void Start()
	{
		// With the defaults, 0.016666668 / 1 gives about 0.0167, so each frame moves the smoothed
		// value about 1.7% toward the new reading.
		LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
		lowPassValueX = Input.acceleration.x;
	}

	private void Update()
	{ 
		float inputAccelerationX;
		// Readings under 0.01 in magnitude count as zero.
		if(!(Mathf.Abs(Input.acceleration.x) >= 0.01))
		{
			inputAccelerationX = 0;
		}
		else
		{
			inputAccelerationX = Input.acceleration.x;
		}

		if (useLerp)
		{
			lowPassValueX = Mathf.Lerp(lowPassValueX, inputAccelerationX, LowPassFilterFactor); //--> 실제 데이터 값이 lowPassValueX 치고 들어가서 나온 다항식
			if(!(Mathf.Abs(lowPassValueX) >= 0.01))
			{
				inputAccelerationX = 0;
			}
			else
			{
				inputAccelerationX = lowPassValueX;
			}
		}
		if (inputAccelerationX > 0)
		{
			// An input of 0.5 gives an angle of (0, 0, -45).
			gameObject.transform.localEulerAngles = Vector3.back * (inputAccelerationX * 90);
		}
		else
		{
			gameObject.transform.localEulerAngles = Vector3.back * (-Mathf.Abs(inputAccelerationX) * 90);
		}
	}
}
