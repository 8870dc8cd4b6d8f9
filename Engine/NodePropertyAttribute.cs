/*
 * Marker attribute with no data, allowed only on fields.
 */
using System;

namespace Engine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
		public class NodePropertyAttribute : System.Attribute
		{
			public NodePropertyAttribute()
			{
			}
		}
}
