// Stand-in for QFramework's UI layer: panels, their data and panel messages.
using UnityEngine;

namespace QFramework
{
    public interface IUIData
    {
    }

    public class UIPanelData : IUIData
    {
    }

    public class QMsg
    {
    }

    /// <summary>
    /// A panel opened by UIMgr. Lifecycle: OnInit and RegisterUIEvent once per instance, then
    /// OnOpen and OnShow on every open; CloseSelf runs OnClose and destroys the panel object; its
    /// destruction (at the end of the frame) runs OnBeforeDestroy, which by default runs
    /// ClearUIComponents.
    /// </summary>
    public abstract class UIPanel : MonoBehaviour
    {
        protected IUIData mUIData;

        protected abstract void ClearUIComponents();

        protected abstract void OnInit(IUIData uiData = null);

        protected virtual void RegisterUIEvent()
        {
        }

        protected abstract void OnOpen(IUIData uiData = null);

        protected virtual void OnShow()
        {
        }

        protected virtual void OnHide()
        {
        }

        protected virtual void OnClose()
        {
        }

        protected virtual void ProcessMsg(int eventId, QMsg msg)
        {
        }

        protected virtual void OnBeforeDestroy()
        {
            ClearUIComponents();
        }

        internal void Init(IUIData uiData)
        {
            OnInit(uiData);
            RegisterUIEvent();
        }

        internal void OpenAndShow(IUIData uiData)
        {
            OnOpen(uiData);
            OnShow();
        }

        /// <summary>Runs OnOpen again on this instance (the panels call it to rebuild).</summary>
        public void Open(IUIData uiData = null)
        {
            OnOpen(uiData);
        }

        public void CloseSelf()
        {
            OnClose();
            UIMgr.Forget(this);
            Destroy(gameObject);
        }

        private void OnDestroy()
        {
            OnBeforeDestroy();
        }
    }

    /// <summary>A named part of a panel (a list row and the like).</summary>
    public abstract class UIElement : MonoBehaviour
    {
        public abstract string ComponentName { get; }

        protected abstract void OnBeforeDestroy();
    }
}
