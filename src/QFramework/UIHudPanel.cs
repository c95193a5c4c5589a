/*
 * Shows floating HUD widgets over world objects: gain numbers, schedule bars, unlock prompts,
 * room-unlock markers and hints, each created in response to an EventMgr event. Every handler uses
 * the same pooling step. It reuses the first child of its parent container if that child is
 * inactive, and otherwise clones the hidden template. It then places the widget over the target by
 * projecting through the main camera and the UI camera. Unlock, room-unlock and hint widgets are
 * kept in lists, so later events can find them by room id or owner transform and hide them.
 * Subscriptions are made in RegisterUIEvent and removed in OnClose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace QFramework
{
    public class UIHudPanel : UIPanel
    {
        public const string NAME = "UIHudPanel";

        /// <summary>
        /// Hud_* fields are the templates that the show handlers clone; Parent* fields are the
        /// containers whose children form each widget pool.
        /// </summary>
        [SerializeField] public Text Hud_number;
        [SerializeField] public RectTransform ParentNumber;
        [SerializeField] public Image Hud_schedule;
        [SerializeField] public RectTransform ParentSchedule;
        [SerializeField] public RectTransform ParentHP;
        [SerializeField] public Image Hud_hp;
        [SerializeField] public RectTransform Hud_unlock;
        [SerializeField] public RectTransform ParentUnlock;
        [SerializeField] public RectTransform Hint;
        [SerializeField] public RectTransform Hud_hint;
        [SerializeField] public RectTransform ParentHint;
        [SerializeField] public RectTransform Hud_unlockRoom;
        [SerializeField] public RectTransform ParentUnlockRoom;

        /// <summary>
        /// Entries are added when a widget is created; only the unlock, room-unlock and hint lists
        /// are read back later.
        /// </summary>
        private List<HudSchedule> m_scheduleHuds = new List<HudSchedule>();
        private List<HudUnlock> m_unlockHuds = new List<HudUnlock>();
        private List<HudUnlockRoom> m_unlockRoomHuds = new List<HudUnlockRoom>();
        private List<HudHp> m_scheduleHps = new List<HudHp>();
        private List<HudHint> m_hints = new List<HudHint>();

        private UIHudPanelData mPrivateData = null;

        /// <summary>
        /// The getter lazily creates an empty data object, so reads never return null; the setter
        /// also writes the base mUIData so the two copies stay in step.
        /// </summary>
        public UIHudPanelData mData
        {
            get { return mPrivateData ?? (mPrivateData = new UIHudPanelData()); }
            set
            {
                mUIData = value;
                mPrivateData = value;
            }
        }

        /// <summary>
        /// Setting mData to null clears both copies; the next mData read then creates a fresh
        /// default object.
        /// </summary>
        protected override void ClearUIComponents()
        {
            Hud_number = null;
            ParentNumber = null;
            Hud_schedule = null;
            ParentSchedule = null;
            ParentHP = null;
            Hud_hp = null;
            Hud_unlock = null;
            ParentUnlock = null;
            Hint = null;
            Hud_hint = null;
            ParentHint = null;
            Hud_unlockRoom = null;
            ParentUnlockRoom = null;

            mData = null;
        }

        /// <summary>
        /// Any data that isn't a UIHudPanelData, including null, is replaced by a new default.
        /// </summary>
        protected override void OnInit(IUIData uiData = null)
        {
            mData = uiData as UIHudPanelData ?? new UIHudPanelData();
        }

        /// <summary>
        /// Hides the templates so they never appear as widgets; Instantiate copies this inactive
        /// state, which is why each handler activates its clone afterwards.
        /// </summary>
        protected override void OnOpen(IUIData uiData = null)
        {
            Hud_hp.gameObject.SetActive(false);
            Hud_number.gameObject.SetActive(false);
            Hud_schedule.gameObject.SetActive(false);
            Hud_unlock.gameObject.SetActive(false);
            Hud_hint.gameObject.SetActive(false);
            Hud_unlockRoom.gameObject.SetActive(false);
        }

        protected override void RegisterUIEvent()
        {
            base.RegisterUIEvent();
            // Each handler here is removed in OnClose with the same type arguments, so adding or
            // dropping an event means changing both places.
            EventMgr.Register<Transform, float, string>(EventID.OnCreatHudSchedule, ShowHudSchedule);
            EventMgr.Register<Transform, float, int>(EventID.OnCreatHudUnlock, ShowHudUnlock);
            EventMgr.Register<int>(EventID.OnHideAllHudUnlock, HideAllHudUnlock);
            EventMgr.Register<string, Transform, System.Action>(EventID.OnCreatHudHint, ShowHudHint);
            EventMgr.Register<Transform, string>(EventID.OnShowHudNumber,ShowHudNumber);
            EventMgr.Register<Transform, int, bool>(EventID.OnShowHudUnlockRoom, ShowHudUnlockRoom);
        }

        /// <summary>
        /// Hides every tracked unlock widget whose MyRoomId matches; the hidden entries stay in
        /// m_unlockHuds.
        /// </summary>
        private void HideAllHudUnlock(int roomId)
        {
            if (m_unlockHuds != null&&m_unlockHuds.Count>0)
            {
                foreach (var item in m_unlockHuds)
                {
                    if(item.MyRoomId==roomId)
                    item.Hide();
                }
            }
        }

        private void ShowHudNumber(Transform trs,string addGain)
        {
            GameObject go = null;
            RectTransform parent = ParentNumber;
            // Pool check on child 0 only. For example, children [A active, B inactive] give a new
            // clone, because A is active, even though B is free.
            if (parent.childCount > 0 && parent.GetChild(0).gameObject.activeSelf == false)
            {
                go = parent.GetChild(0).gameObject;
                go.SetActiveOptimize(true);
            }
            else
            {
                go = GameObject.Instantiate(Hud_number.gameObject);
                go.transform.SetParent(parent);
            }

            // Moves the widget to the end, so it draws on top and older children are left toward
            // index 0 for the reuse check.
            go.transform.SetSiblingIndex(parent.childCount - 1);
            if (go != null)
            {
                go.SetActiveOptimize(true);
                go.transform.SetParent(parent);
                // Projects the target to screen space with the main camera, then back into
                // UI-camera world space, so the widget sits over the target on the canvas.
                go.transform.position = UIMgr.Camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(trs.position));
                go.transform.localScale = Vector3.one * 1.0f;
                var text = go.GetComponent<Text>();
                  // The gain string is formatted by UnitConversion and prefixed with "+".
                  text.text = "+" + UnitConversion.StringDisplay(addGain);

                var hnode = go.GetComponent<HudNumber>();
                if (hnode != null)
                {
                    hnode.Init(trs, Vector3.zero);
                }
            }
        }

        private void ShowHudUnlock(Transform trs, float needNum, int roomId)
        {
            GameObject go = null;
            RectTransform parent = ParentUnlock;
            // Same pool step as ShowHudNumber, applied to ParentUnlock.
            if (parent.childCount > 0 && parent.GetChild(0).gameObject.activeSelf == false)
            {
                go = parent.GetChild(0).gameObject;
                go.SetActiveOptimize(true);
            }
            else
            {
                go = GameObject.Instantiate(Hud_unlock.gameObject);
                go.transform.SetParent(parent);
            }

            go.transform.SetSiblingIndex(parent.childCount - 1);
            if (go != null)
            {
                go.SetActiveOptimize(true);
                go.transform.SetParent(parent);
                go.transform.position = UIMgr.Camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(trs.position));
                go.transform.localScale = Vector3.one * 1f;
                var hnode = go.GetComponent<HudUnlock>();
                if (hnode != null)
                {
                    hnode.Init(trs, Vector3.zero, needNum, roomId);
                }

                // Tracked so HideAllHudUnlock can find it by room id.
                m_unlockHuds.Add(hnode);
            }
        }

        /// <summary>
        /// Four cases: a marker exists and isShow is true, so nothing happens; it exists and isShow
        /// is false, so it is hidden and untracked; none exists and isShow is false, so nothing
        /// happens; none exists and isShow is true, so one is created.
        /// </summary>
        private void ShowHudUnlockRoom(Transform trs, int roomId, bool isShow)
        {
            bool ishave = false;
            HudUnlockRoom theHud = null;
            if (m_unlockRoomHuds != null && m_unlockRoomHuds.Count > 0)
            {
                // If several entries match roomId, the last one is kept.
                m_unlockRoomHuds.ForEach(temp =>
                {
                    if (temp.MyRoomId == roomId)
                    {
                        ishave = true;
                        theHud = temp;
                    }
                });
            }

            if (ishave)
            {
                if (isShow == true)
                {
                    return;
                }
                else
                {
                    theHud.Hide();
                    // Untracked so a later isShow call for this room creates a new marker.
                    m_unlockRoomHuds.Remove(theHud);
                    return;
                }
            }
            else
            {
                if (!isShow)
                {
                    return;
                }
            }

            GameObject go = null;
            RectTransform parent = ParentUnlockRoom;
            if (parent.childCount > 0 && parent.GetChild(0).gameObject.activeSelf == false)
            {
                go = parent.GetChild(0).gameObject;
                go.SetActiveOptimize(true);
            }
            else
            {
                go = GameObject.Instantiate(Hud_unlockRoom.gameObject);
                go.transform.SetParent(parent);
            }

            go.transform.SetSiblingIndex(parent.childCount - 1);
            if (go != null)
            {
                go.SetActiveOptimize(true);
                go.transform.SetParent(parent);
                go.transform.position = UIMgr.Camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(trs.position));
                go.transform.localScale = Vector3.one * 1f;
                var hnode = go.GetComponent<HudUnlockRoom>();
                if (hnode != null)
                {
                    hnode.Init(trs, Vector3.zero, roomId);
                }

                // Tracked for the duplicate check at the top of this method.
                m_unlockRoomHuds.Add(hnode);
            }
        }

        /// <summary>
        /// Pools a schedule widget and hands the time, target and cookbook string to
        /// HudSchedule.Begin.
        /// </summary>
        private void ShowHudSchedule(Transform trs, float time, string cookbook)
        {
            GameObject go = null;
            RectTransform parent = ParentSchedule;
            if (parent.childCount > 0 && parent.GetChild(0).gameObject.activeSelf == false)
            {
                go = parent.GetChild(0).gameObject;
                go.SetActiveOptimize(true);
            }
            else
            {
                go = GameObject.Instantiate(Hud_schedule.gameObject);
                go.transform.SetParent(parent);
            }

            go.transform.SetSiblingIndex(parent.childCount - 1);
            if (go != null)
            {
                go.SetActiveOptimize(true);
                go.transform.SetParent(parent);
                go.transform.position = UIMgr.Camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(trs.position));
                go.transform.localScale = Vector3.one * 1.0f;
                var hsnode = go.GetComponent<HudSchedule>();
                if (hsnode != null)
                {
                    hsnode.Begin(time, trs, cookbook);
                }

                m_scheduleHuds.Add(hsnode);
            }
        }

        /// <summary>
        /// A non-empty icon means "create", and it must be in the form "icon,flag", where flag "1"
        /// marks the mission as over. With no comma, parts[1] is out of range. An empty or null icon
        /// hides the hint owned by trs instead.
        /// </summary>
        private void ShowHudHint(string icon, Transform trs, System.Action onclickCallback)
        {
            if (icon.IsNotNullAndEmpty())
            {
                // For example "x,1" gives icon "x" and missionIsOver true, while "x,0" gives
                // false.
                var parts = GameCommon.StringToList_comma(icon);
                icon = parts[0];
                bool missionIsOver = parts[1] == "1";

                GameObject go = null;
                RectTransform parent = ParentHint;
                if (parent.childCount > 0 && parent.GetChild(0).gameObject.activeSelf == false)
                {
                    go = parent.GetChild(0).gameObject;
                    go.SetActiveOptimize(true);
                }
                else
                {
                    go = GameObject.Instantiate(Hud_hint.gameObject);
                    go.transform.SetParent(parent);
                }

                go.transform.SetSiblingIndex(parent.childCount - 1);
                if (go != null)
                {
                    go.SetActiveOptimize(true);
                    go.transform.SetParent(parent);
                    go.transform.position = UIMgr.Camera.ScreenToWorldPoint(
                        Camera.main.WorldToScreenPoint(trs.position));
                    go.transform.localScale = Vector3.one * 1.0f;
                    var hnode = go.GetComponent<HudHint>();
                    if (hnode != null)
                    {
                        hnode.Init(trs, Vector3.zero, onclickCallback, icon, missionIsOver);
                    }

                    // Tracked so an empty-icon call for the same owner can hide this hint.
                    m_hints.Add(hnode);
                }
            }
            else
            {
                // Only the first tracked hint with this owner is hidden and removed from the list.
                var hint = TryGetHudHint(trs);
                if (hint != null)
                {
                    hint.Hide();
                }
            }
        }

        /// <summary>
        /// Returns and removes the first hint whose owner matches, or null. Removing inside foreach
        /// works only because the method returns at once; continuing the loop after Remove would
        /// throw.
        /// </summary>
        private HudHint TryGetHudHint(Transform owner)
        {
            foreach (var item in m_hints)
            {
                if (item.owner == owner)
                {
                    m_hints.Remove(item);
                    return item;
                }
            }

            return null;
        }

        protected override void OnShow()
        {
            
        }

        protected override void OnHide()
        {
        }

        protected override void OnClose()
        {
            // Removes all six subscriptions made in RegisterUIEvent.
            EventMgr.Unregister<Transform, float, string>(EventID.OnCreatHudSchedule, ShowHudSchedule);
            EventMgr.Unregister<Transform, float, int>(EventID.OnCreatHudUnlock, ShowHudUnlock);
            EventMgr.Unregister<int>(EventID.OnHideAllHudUnlock,HideAllHudUnlock);
            EventMgr.Unregister<string, Transform, System.Action>(EventID.OnCreatHudHint, ShowHudHint);
            EventMgr.Unregister<Transform, string>(EventID.OnShowHudNumber,ShowHudNumber);
            EventMgr.Unregister<Transform, int, bool>(EventID.OnShowHudUnlockRoom, ShowHudUnlockRoom);
        }
    }
}
