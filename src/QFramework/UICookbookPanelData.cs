/*
 * Empty data object passed to the cookbook panel; it has no fields.
 */
using System;
using UnityEngine;

namespace QFramework
{
	[Serializable]
	public class UICookbookPanelData : UIPanelData
	{
	}
}
