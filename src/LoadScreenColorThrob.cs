using UnityEngine;
using UnityEngine.UI;

public class LoadScreenColorThrob : MonoBehaviour
{
	[SerializeField]
	private Image ThrobImage;

	[SerializeField]
	private Color ColorA;

	[SerializeField]
	private Color ColorB;

	private float timeStartSeconds;
	private float cycleSpeed = 6f;

	private void Start()
	{
		timeStartSeconds = Time.unscaledTime * cycleSpeed - (1.5f * Mathf.PI); // -(1.5f * PI) forces it to start as color a
	}

	private void Update()
	{
		float deltaTime = Time.unscaledTime * cycleSpeed - timeStartSeconds;
		// Maps sin from -1..1 to 0..1. Unscaled time keeps the pulse running when timeScale is 0,
		// with a period of 2π/6, about 1.05 s.
		float t = ((Mathf.Sin(deltaTime) + 1.0f) * 0.5f);
		Color res = Color.Lerp(ColorA, ColorB, t);
		res.a = ThrobImage.color.a; // ensure we use the alpha value the image was given
		ThrobImage.color = res;
	}
}
