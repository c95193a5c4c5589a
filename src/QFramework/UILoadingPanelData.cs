/*
 * Empty data type for the loading panel; it carries no fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
    public class UILoadingPanelData : UIPanelData
    {
    }
}
