/*
 * Empty data type for the HUD panel; it carries no fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
    public class UIHudPanelData : UIPanelData
    {
    }
}
