/*
 * Float constants for pi, degree and radian conversion, and a small epsilon.
 */
namespace Leap
{
	using UnityEngine;

	public static class Constants
	{
		public const float PI = 3.1415927f;
		public const float DEG_TO_RAD = 0.017453292f;
		public const float RAD_TO_DEG = 57.29578f;

		/// <summary>
		/// Equals 2^-23, the gap between 1 and the next float.
		/// </summary>
		public const float EPSILON = 1.1920929e-07f;
	}
}
