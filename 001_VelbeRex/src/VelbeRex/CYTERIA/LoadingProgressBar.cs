/*
 * Builds the two texts shown on a progress bar. The constructor hands CreateLabel and
 * CreateSubLabel to the base class as its text builders, and SetProgressTitle sets a title that
 * replaces the step text and refreshes the sub-label.
 */
using UnityEngine;
using TordeZo;

namespace VelbeRex.CYTERIA
{
	[DisallowMultipleComponent]
	[AddComponentMenu ("UI/Extends/Loading ProgressBar", 50)]
	public class LoadingProgressBar : ProgressBar
	{
		public string progressTitle;

		public LoadingProgressBar()
		{
			this.funcCreateLabel = CreateLabel;
			this.funcCreateSubLabel = CreateSubLabel;
		}

		public void SetProgressTitle(string text)
		{
			progressTitle = text;

			UpdateSubLabelText ();
		}

		public string CreateLabel(ProgressInfo pInfo)
		{
			// Scaling by 1000, flooring, then dividing by 10 keeps one decimal and cuts off the
			// rest: 1/3 gives 333, shown as 33.3%. A value and maxValue of 0 give NaN, which shows
			// an empty label.
			float progress = Mathf.Floor ((float)pInfo.value / (float)pInfo.maxValue * 1000f);
			return !float.IsNaN(progress) ? string.Format ("{0}%", progress / 10f) : string.Empty;
		}

		public string CreateSubLabel(ProgressInfo pInfo)
		{
			if (!string.IsNullOrEmpty (progressTitle))
			{
				return progressTitle;
			}

			// Step text shows only while step is below maxStep, as "[2/5] name". At or past the
			// last step it is empty.
			return pInfo.step < pInfo.maxStep ?
				string.Format ("[{0}/{1}] {2}", pInfo.step, pInfo.maxStep, pInfo.stepName) :
					string.Empty;
		}
	}
}
