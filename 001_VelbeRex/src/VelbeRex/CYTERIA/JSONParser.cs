/*
 * Parses JSON text on a worker thread into a tree of TordeZo Data objects and pooled lists, while
 * a coroutine waits for the result. All parser state is static, so Parse lets only one run at a
 * time: a second caller yields until _isRunning is cleared. The worker fills _jsonData and raises
 * _isDone. The coroutine polls that flag each frame, passes the result to the callback, and resets
 * the shared state.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace VelbeRex.CYTERIA
{
	public class JSONParser
	{
		private static TordeZo.Data _jsonData = null;
		/// <summary>
		/// Volatile because the worker thread sets it while the coroutine reads it on another
		/// thread.
		/// </summary>
		static volatile bool _isDone = true;
		static bool _isRunning = false;
		static Stack<object> _stack = new Stack<object>();
		static StringBuilder _token = new StringBuilder();
	
		public static IEnumerator Parse(string aJson, Action<TordeZo.Data> callback)
		{
			while (_isRunning) yield return null;

			_isRunning = true;
			_isDone = false;
			_stack.Clear();
			_token.Length = 0;
			_jsonData = null;
			// A malformed document is logged and gives an empty Data, so the parser is freed.
			Thread aThread = new Thread((json) => {
				try {
					ParseThread(json);
				} catch (Exception e) {
					TordeZo.DebugEx.LogException(e);
					_jsonData = new TordeZo.Data();
					_isDone = true;
				}
			});
			aThread.Start(aJson);
			while (!_isDone) yield return null;
			// The callback runs inside the coroutine, not on the worker thread.
			callback(_jsonData);
			_jsonData = null;
			_stack.Clear();
			_token.Length = 0;
			_isRunning = false;
		}

		/// <summary>
		/// Scans the text one character at a time, keeping the current container in ctx and the key
		/// read before ':'. Every scalar is stored as a string, unquoted literals such as 123 or
		/// true included. A value is stored only when ',' or a closing bracket ends a non-empty
		/// token, so an empty quoted string is not stored.
		/// </summary>
		static void ParseThread(object jsonStr) {
			string aJSON = (string)jsonStr;
			object ctx = null;
			int i = 0;
			string Key = "";
			bool TokenIsQuoted = false;
			for (int l = aJSON.Length; i < l; i++) {
				switch (aJSON[i]) {
				case '{':
					if(TokenIsQuoted) {
						_token.Append(aJSON[i]);
						break;
					}

					_stack.Push(new TordeZo.Data());
					if(ctx != null) {
						Key = Key.Trim();
						var listData = ctx as List<TordeZo.IData>;
						if (listData != null) {
							listData.Add(_stack.Peek() as TordeZo.Data);
						} else if(Key != "") {
							var ctxData = ctx as TordeZo.Data;
							if (ctxData != null) ctxData.Set(Key, _stack.Peek());
						}
					}
					Key = "";
					_token.Length = 0;
					ctx = _stack.Peek();
					break;
				case '[':
					if(TokenIsQuoted) {
						_token.Append(aJSON[i]);
						break;
					}

					// Arrays become pooled lists. An array nested directly in another array is
					// wrapped in a Data under Value, while an object inside an array is added as
					// it is.
					_stack.Push(TordeZo.Singleton<TordeZo.ListPool<TordeZo.IData>>.Instance.Create());
					if(ctx != null) {
						Key = Key.Trim();
						var listData = ctx as List<TordeZo.IData>;
						if (listData != null) {
							var value = new TordeZo.Data();
							value.Set("Value", _stack.Peek());
							listData.Add(value);
						} else if(Key != "") {
							var ctxData = ctx as TordeZo.Data;
							if (ctxData != null) ctxData.Set(Key, _stack.Peek());
						}
					}
					Key = "";
					_token.Length = 0;
					ctx = _stack.Peek();
					break;
				case ']':
				case '}':
					if(TokenIsQuoted) {
						_token.Append(aJSON[i]);
						break;
					}

					if (_stack.Count == 0)
						throw new Exception("JSON Parse: Too many closing brackets");
					
					// ctx still points at the closing container here, so a pending token is stored
					// into it before ctx moves back to the parent.
					_stack.Pop();
					if(_token.Length != 0) {
						Key = Key.Trim();
						var listData = ctx as List<TordeZo.IData>;
						if (listData != null) {
							var value = new TordeZo.Data();
							value.Set("Value", _token.ToString());
							listData.Add(value);
						} else if(Key != "") {
							var ctxData = ctx as TordeZo.Data;
							if (ctxData != null) ctxData.Set(Key, _token.ToString());
						}
					}
					Key = "";
					_token.Length = 0;
					// When the root closes, the stack is empty and ctx stays on the root, which
					// becomes the result.
					if (_stack.Count>0)
						ctx = _stack.Peek();
					break;
				case ':':
					if(TokenIsQuoted) {
						_token.Append(aJSON[i]);
						break;
					}

					Key = _token.ToString();
					_token.Length = 0;
					break;
				case '"':
					// Quotes only toggle quoted mode and are not kept; in quoted mode, brackets,
					// ':', ',' and blanks are copied into the token.
					TokenIsQuoted ^= true;
					break;
				case ',':
					if(TokenIsQuoted) {
						_token.Append(aJSON[i]);
						break;
					}

					if(_token.Length != 0) {
						var listData = ctx as List<TordeZo.IData>;
						if (listData != null) {
							var value = new TordeZo.Data();
							value.Set("Value", _token.ToString());
							listData.Add(value);
						} else if(Key != "") {
							var ctxData = ctx as TordeZo.Data;
							if (ctxData != null) ctxData.Set(Key, _token.ToString());
						}
					}
					Key = "";
					_token.Length = 0;
					break;
				case '\r':
				case '\n':
					break;
				case ' ':
				case '\t':
					if(TokenIsQuoted) _token.Append(aJSON[i]);
					break;
				case '\\':
					++i;
					if(TokenIsQuoted) {
						char C = aJSON[i];
						switch(C) {
						case 't': _token.Append('\t'); break;
						case 'r': _token.Append('\r'); break;
						case 'n': _token.Append('\n'); break;
						case 'b': _token.Append('\b'); break;
						case 'f': _token.Append('\f'); break;
						case 'u':
							{
								string s = aJSON.Substring(i+1,4);
								_token.Append((char)int.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier));
								i += 4;
								break;
							}
						default: _token.Append(C); break;
						}

					}
					break;
				default:
					_token.Append(aJSON[i]);
					break;
				}
			}
			// An unclosed quote gives an empty Data, and a root array gives null because a pooled
			// list is not a Data.
			_jsonData = TokenIsQuoted ? new TordeZo.Data() : ctx as TordeZo.Data;
			_isDone = true;
		}
	}
}
