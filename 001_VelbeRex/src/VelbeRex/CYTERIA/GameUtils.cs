/*
 * Collects independent helpers for layout, pointer picking, temporary button locking, localized
 * date, time, size and number text, reward string parsing, Lua callback wrapping and hashing. The
 * date and counter formatters draw their format strings from the LanguageManager singleton.
 * FormatNumber reads the unit table built once in the static constructor. No method depends on
 * another being called first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
using TordeZo;

namespace VelbeRex.CYTERIA
{
    public class GameUtils
    {
		/// <summary>
		/// Ordered largest first, because FormatNumber stops at the first unit whose tenfold the
		/// number reaches.
		/// </summary>
		static List<KeyValuePair<char, int>> _numberFormatUnits;

		static GameUtils() {
			_numberFormatUnits = new List<KeyValuePair<char,int>>(){
				new KeyValuePair<char, int>('M', 1000000),
				new KeyValuePair<char, int>('K', 1000),
			};
		}

    	/// <summary>
    	/// Puts from's pivot on the point of to's rect that matches from's pivot value. For
    	/// example, with to 200 wide at pivot x 0 and from at pivot x 0.5, from is moved to to's
    	/// position and then 100 further along local x. The new world position keeps x and y only,
    	/// so z becomes 0.
    	/// </summary>
    	public static void SetPositionTo(RectTransform from, RectTransform to)
		{
			// calculate the pivot offset
			var pivot = from.pivot;
			var width = to.rect.width * (pivot.x - to.pivot.x);
			var height = to.rect.height * (pivot.y - to.pivot.y);

			// assign the position
			from.position = new Vector3(to.position.x, to.position.y);
			// The local shift is skipped when both pivots match, because the offset is then zero.
			if (!width.Equals(0f) || !height.Equals(0f)) {
				from.localPosition = new Vector3(from.localPosition.x + width, from.localPosition.y + height);
			}
		}

		public static GameObject GetHitGameObject2D()
		{
			// The pointer is in screen pixels; the ray starts at its world point through the main camera.
			var hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), -Vector2.up);
			// Physics2D.Raycast returns a hit whose collider is null when nothing is struck, hence
			// this test.
			return hit.collider != null ? hit.collider.gameObject : null;
		}

		public static GameObject GetHitGameObject()
		{
			return GetHitGameObject(Camera.main);
		}

		public static GameObject GetHitGameObject(Camera camera)
		{
			var ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Physics.Raycast reports the nearest collider along the ray; null is returned when
			// nothing is hit.
			if (Physics.Raycast(ray, out hit)) {
				return hit.transform.gameObject;
			}
			return null;
		}

		/// <summary>
		/// Disables the selectable at once and schedules it to be re-enabled after lockTime, 2 by
		/// default, through the shared CoroutineProvider.
		/// </summary>
		public static void AvoidRepetition(Selectable target, float lockTime = 2f)
		{
			target.interactable = false;
			SingletonMono<CoroutineProvider>.Instance.CallLater(() => {
				// Unity's implicit bool is false for a destroyed object, so a target destroyed
				// during the lock is left alone.
				if (target) {

					try {
						target.interactable = true;
					} catch (Exception e) {
						if (AppConst.InDebug) DebugEx.LogWarning(e.ToString());
					}
				}
			}, lockTime);
		}

		/// <summary>
		/// A timeStamp of 0 stands for Utils.CurrentTime(). The stamp is scaled by 1000 before it
		/// reaches the Utils converters, and the text follows DateTime.ToString with the given
		/// format.
		/// </summary>
		public static string FormatDateAs(string format, long timeStamp=0, bool utc=false)
		{
			if (timeStamp == 0) timeStamp = Utils.CurrentTime();

			var dateTime = utc ? Utils.GetDateTimeUTC(timeStamp*1000) : Utils.GetDateTime(timeStamp*1000);
			return dateTime.ToString(format);
		}

		public static string FormatDate(long timeStamp)
		{
			var format = Singleton<LanguageManager>.Instance.Get("Date.DateFormat");
			return FormatDateAs(format, timeStamp);
		}

		public static string FormatTime(long timeStamp)
		{
			var format = Singleton<LanguageManager>.Instance.Get("Date.TimeFormat");
			return FormatDateAs(format, timeStamp);
		}

		/// <summary>
		/// Picks a detail level from 1 (seconds) to 4 (days) by the size of millSeconds, clamps it
		/// to minDetailLevel..maxDetailLevel, and folds every unit above that level into the
		/// highest one shown. For example, 90,061,000 ms is level 4 and gives 1 day, 01 hours, 01
		/// minutes, 01 seconds and 00 hundredths; with maxDetailLevel 3 it gives 25 hours instead.
		/// </summary>
		public static string FormatTimeCounter(long millSeconds, int minDetailLevel=1, int maxDetailLevel=4, string langKey="Time.Counter", int padding=2)
		{
			int minute = 60 * 1000;
			int hour = 60 * minute;
			int day  = 24 * hour;
			int detailLevel;
			if (millSeconds >= day) {
				detailLevel = 4;
			} else if (millSeconds >= hour) {
				detailLevel = 3;
			} else if (millSeconds >= minute) {
				detailLevel = 2;
			} else {
				detailLevel = 1;
			}

			detailLevel = Math.Max(minDetailLevel, Math.Min(detailLevel, maxDetailLevel));

			long dd = 0;
			long hh = 0;
			long mm = 0;
			long ss = 0;
			if (detailLevel >= 4) {
				dd = millSeconds / day;
				millSeconds %= day;
			}
			if (detailLevel >= 3) {
				hh = millSeconds / hour;
				millSeconds %= hour;
			}
			if (detailLevel >= 2) {
				mm = millSeconds / minute;
				millSeconds %= minute;
			}
			ss = millSeconds / 1000;
			// The leftover milliseconds become hundredths of a second: 1,234 ms yields 1 second,
			// and the remaining 234 become 23.
			millSeconds = (millSeconds % 1000) / 10;
			langKey = langKey + "." + detailLevel;
			// The language key gets the level as a suffix, such as Time.Counter.2, and receives
			// hundredths, seconds, minutes, hours and days in that order. Any positive padding
			// pads to two digits, and days are never padded.
			return Singleton<LanguageManager>.Instance.Get(langKey,
				padding > 0 ? millSeconds.ToString().PadLeft(2, '0') : millSeconds.ToString(),
				padding > 0 ? ss.ToString().PadLeft(2, '0') : ss.ToString(),
				padding > 0 ? mm.ToString().PadLeft(2, '0') : mm.ToString(),
				padding > 0 ? hh.ToString().PadLeft(2, '0') : hh.ToString(),
				dd.ToString()
			);
		}

		public static string FormatDateTime(long timeStamp)
		{
			var format = Singleton<LanguageManager>.Instance.Get("Date.DateTimeFormat");
			return FormatDateAs(format, timeStamp, false);
		}

		/// <summary>
		/// Divides by 1024 until the value drops below 1024 and shows at most two decimals, so
		/// 1,536 gives 1.5KB.
		/// </summary>
		public static string FormatFilesize(long size)
		{
			string[] units = new string[]{"B", "KB", "MB", "GB", "TB", "PB"};
			double unit = 1024;
			int step = 0;
			double scaled = size;
			while (scaled >= unit) {
				scaled /= unit;
				step++;
			}
			return scaled.ToString("#.##") + units[step];
		}

		/// <summary>
		/// Applies the first unit whose tenfold the number reaches, then rounds and groups the
		/// value through ScientificNotation. For example, 25,000 gives 25K, 15,700 gives 16K, and
		/// 5,000 stays unscaled because it is below 10,000.
		/// </summary>
		public static string FormatNumber(float number)
		{
			float adjustNumber = number;
			string units = string.Empty;
			for (int i = 0, n = _numberFormatUnits.Count; i < n; i++) {
				var unit = _numberFormatUnits[i];
				if (number >= unit.Value * 10) {
					adjustNumber = number / unit.Value;
					units = unit.Key.ToString();
					break;
				}
			}
			return ScientificNotation(adjustNumber) + units;
		}

		/// <summary>
		/// Formats with current-culture thousand separators and no decimals, rounding to a whole
		/// number; no exponent is produced.
		/// </summary>
		public static string ScientificNotation(double number)
		{
			return number.ToString("N0");
		}

		public static List<IData> RewardsToDataList(string rewards, List<IData> listData)
		{
			return RewardsToDataList(rewards, listData, null);
		}

		/// <summary>
		/// Parses entries split by '|', each of the form type:values, with the values split by
		/// '&amp;'. Text after '=' is ignored, and text after '_' becomes Parameter. For example,
		/// '1:100_5&amp;200|2:30' adds {Type 1, Value 100, Parameter 5}, {Type 1, Value 200} and
		/// {Type 2, Value 30}. Entries without ':' are skipped. The given list is filled and
		/// returned, and it comes back unchanged when rewards is empty.
		/// </summary>
		public static List<IData> RewardsToDataList(string rewards, List<IData> listData, Data param)
		{
			if (!string.IsNullOrEmpty(rewards) && listData != null) {
				var arrRewards = rewards.Split('|');
				for (int i = 0, n = arrRewards.Length; i < n; i++) {
					var rewardSegment = arrRewards[i].Split(':');
					if (rewardSegment.Length < 2) continue;
					var rewardType = rewardSegment[0];
					var arrValue = rewardSegment[1].Split('&');
					for (int j = 0, m = arrValue.Length; j < m; j++) {
						var value = arrValue[j].Split('=');
						var valueParts = value[0].Split('_');
						var reward = new Data();
						reward.Set("Type", rewardType);
						// With param, the value text is evaluated by Utils.CountFormula against it
						// and printed in the #### format; without param it is only trimmed.
						reward.Set("Value", param != null ? Utils.CountFormula(valueParts[0], param).ToString("####") : valueParts[0].Trim());
						if (valueParts.Length > 1) {
							reward.Set("Parameter", valueParts[1]);
						}
						listData.Add(reward);
					}
				}
			}
			return listData;
		}

		/// <summary>
		/// A LuaFunction is wrapped in a delegate that calls it; any other object is cast, which
		/// gives null when it is not a matching UnityAction.
		/// </summary>
		public static UnityAction<T> AsUnityAction<T>(object action)
		{
			var luaFunction = action as LuaInterface.LuaFunction;
			if (luaFunction != null) {
				return (param) => luaFunction.Call(param);
			} else {
				return action as UnityAction<T>;
			}
		}

		public static UnityAction AsUnityAction(object action)
		{
			var luaFunction = action as LuaInterface.LuaFunction;
			if (luaFunction != null) {
				return () => luaFunction.Call();
			} else {
				return action as UnityAction;
			}
		}

		public static string Base64Encode(string str)
		{
			// Encoding.Default follows the platform, so the bytes, and with them the Base64 text,
			// can differ between platforms.
			byte[] encbuff = System.Text.Encoding.Default.GetBytes(str);
			return Convert.ToBase64String(encbuff);
		}

		public static string Md5Encode(string str)
		{
			byte[] data = System.Text.Encoding.UTF8.GetBytes(str);

			System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
			byte[] hash = md5.ComputeHash(data);
			// Yields 32 lowercase hex characters without dashes.
			return BitConverter.ToString(hash).Replace("-","").ToLower();
		}
		public static string MakeSign(string str)
		{
			// The fixed suffix is part of the hashed input, so changing it changes every sign
			// produced.
			return Md5Encode(str + "SIGN_SALT_PLACEHOLDER");
		}
	}
}
