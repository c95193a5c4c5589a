/*
 * Picks the level-up banner; the default is the game-level sprite.
 */
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
    public class UILevelUpPanelData : UIPanelData
    {
        public LevelUpType type = LevelUpType.gameLevel;
    }
}
