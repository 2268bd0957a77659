using UnityEngine;
using TordeZo;

namespace VelbeRex.CYTERIA.UI
{
	/// <summary>
	/// Flutters its object like a moth: the local position wanders around where it was when
	/// enabled, by up to amplitude on each axis, frequency times a second.
	/// </summary>
	[DisallowMultipleComponent]
	public class MothEffect : BaseMono
	{
		/// <summary>
		/// 幅度
		/// </summary>
		public Vector2 amplitude = new Vector2(5f, 5f);

		/// <summary>
		/// 频率
		/// </summary>
		public float frequency = 2f;

		private Vector3 _origin;
		private float _time;

		private void OnEnable()
		{
			_origin = transform.localPosition;
			_time = 0f;
		}

		private void Update()
		{
			_time += Time.deltaTime;
			float phase = _time * frequency * Mathf.PI * 2f;
			// Different rates on the two axes keep the path from closing into a plain circle.
			transform.localPosition = _origin + new Vector3((float)System.Math.Sin(phase) * amplitude.x, (float)System.Math.Sin(phase * 1.3f) * amplitude.y, 0f);
		}

		private void OnDisable()
		{
			transform.localPosition = _origin;
		}
	}
}
