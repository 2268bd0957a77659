/*
 * Describes one resource request: its path, a lowercased copy in assetPath, the requested type
 * (object when none is given), cache and loadAll flags, and fields for a version type, a cached
 * object and its cache time.
 */
using System;

using UnityEngine;

namespace TordeZo
{
	public class ResourceItem
	{
		public string path;
		public string assetPath;

		public Type type;

		public bool cache;
		public bool loadAll;

		public VersionData.Type versionType;
		public UnityEngine.Object cachedObject;
		public long cacheTime;

		public ResourceItem (string path, Type type = null, bool cache = true, bool loadAll = false)
		{
			if (type == null) {
				type = typeof(object);
			}

			this.path = path;
			// A null path throws a NullReferenceException here.
			this.assetPath = path.ToLower ();
			this.type = type;
			this.cache = cache;
			this.loadAll = loadAll;
		}
	}
}
