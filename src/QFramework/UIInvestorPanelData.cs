/*
 * Holds which reward the investor panel offers and whether claiming is free.
 */
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
    public class UIInvestorPanelData : UIPanelData
    {
        public SkillType type;
        public bool isFree;
    }
}
