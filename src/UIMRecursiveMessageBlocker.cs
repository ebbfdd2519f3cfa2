/*
 * Tracks which item and panel are in the middle of an action, so that notifications they would
 * trigger recursively can be suppressed. Constructing a blocker registers its info in a static
 * list shared by every blocker of the same info type, unless the validity check rejects it;
 * Dispose removes only that info. ShouldBlockNotification tests incoming info against every live
 * entry using CompareTo.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Autodesk.UIModel
{
    public class UIMRecursiveMessageBlockerInfo : IComparable
    {
        public UIMItem? KeyItem { get; set; }     // which item's action triggers recursive message.
        public UIMCmdTarget? CmdTarget { get; set; }   // which panel action triggers recursive message.

        public EUIMNotifyCode Code { get; set; } = EUIMNotifyCode.NoNotifyCode;

        public UIMRecursiveMessageBlockerInfo()
        {
        }
        public UIMRecursiveMessageBlockerInfo(UIMItem keyItem, UIMCmdTarget panel, EUIMNotifyCode code)
        {
            KeyItem = keyItem;
            CmdTarget = panel;
            Code = code;
        }

        /// <summary>
        /// Not an ordering: 0 means this stored entry covers obj, and anything else returns -1. A
        /// match needs the same target reference and key Id; a stored NoNotifyCode acts as a
        /// wildcard for every code, otherwise the codes must be equal.
        /// </summary>
        public int CompareTo(Object obj)
        {
            UIMRecursiveMessageBlockerInfo? toCompare = obj as UIMRecursiveMessageBlockerInfo;
            if (toCompare == null)
                return -1;
            // same information for blocker
            if (CmdTarget == toCompare.CmdTarget && String.Equals(KeyItem!.Id, toCompare.KeyItem!.Id))
            {
                // no notification code recorded. block to same info.
                if (EUIMNotifyCode.NoNotifyCode == Code || Code == toCompare.Code)
                {
                    return 0;  // consider it is the same one
                }
            }
            return -1;
        }
    }

    public class UIMRecursiveMessageBlocker : RecursiveMessageBlockerBase<UIMRecursiveMessageBlockerInfo>
    {
        public UIMRecursiveMessageBlocker(UIMItem keyItem, UIMCmdPanel panel, EUIMNotifyCode code)
        {
            AddValidInfo(new UIMRecursiveMessageBlockerInfo(keyItem, panel, code));
        }

        public UIMRecursiveMessageBlocker(string keyItemId, UIMCmdPanel panel, EUIMNotifyCode code)
        {
            // Matching looks only at the key item's Id, so an item carrying just the Id is enough.
            AddValidInfo(new UIMRecursiveMessageBlockerInfo(new UIMItem() { Id = keyItemId }, panel, code));
        }

        protected override bool IsValidBlockerInfo(UIMRecursiveMessageBlockerInfo info)
        {
            if (info.KeyItem == null || info.KeyItem.Id == null || info.KeyItem.Id.Length == 0)
            {
                return false;
            }

            // Items that allow recursion for this code get no blocker.
            if(info.KeyItem.AllowRecursiveMessage(info.Code))
            {
                return false;
            }

            // Any existing entry for the same target and Id rejects this one whatever its code, so
            // a nested blocker adds nothing and the outer entry stays until the outer blocker is
            // disposed.
            bool isFound = false;
            foreach (UIMRecursiveMessageBlockerInfo item in _Blockers)
            {
                if (item.CmdTarget == info.CmdTarget && String.Equals(item.KeyItem!.Id, info.KeyItem.Id))
                {
                    isFound = true;
                    break;
                }
            }
            if (isFound)
            {
                return false;
            }

            return true;
        }
    }

    public class UIMListViewRecursiveMessageBlocker : UIMRecursiveMessageBlocker
    {
        public UIMListViewRecursiveMessageBlocker(UIMItem keyItem, UIMCmdPanel panel, EUIMNotifyCode code)
            : base(keyItem, panel, code)
        {
        }

        public UIMListViewRecursiveMessageBlocker(string keyItemId, UIMCmdPanel panel, EUIMNotifyCode code)
            : base(keyItemId, panel, code)
        {
        }

        protected override bool IsValidBlockerInfo(UIMRecursiveMessageBlockerInfo info)
        {
            if (info.KeyItem == null || info.KeyItem.Id == null || info.KeyItem.Id.Length == 0)
            {
                return false;
            }

            if (info.KeyItem.AllowRecursiveMessage(info.Code))
            {
                return false;
            }

            bool isFound = false;
            foreach (UIMRecursiveMessageBlockerInfo item in _Blockers)
            {
                // Unlike the base rule, the code must also match, so one item can hold blockers
                // for several codes.
                if (item.CmdTarget == info.CmdTarget && String.Equals(item.KeyItem!.Id, info.KeyItem.Id) && item.Code == info.Code)
                {
                    isFound = true;
                    break;
                }
            }
            if (isFound)
            {
                return false;
            }

            return true;
        }
    }

    public class RecursiveMessageBlockerBase<T> : IDisposable where T : IComparable
    {
        /// <summary>
        /// Static per closed generic type, so both blocker classes above share this list.
        /// </summary>
        protected static List<T> _Blockers = new List<T>();

        T? _CurrentInfo = default(T);

        protected RecursiveMessageBlockerBase()
        {
        }
        protected void AddValidInfo(T info)
        {
            // The virtual check runs from derived constructors, so the most derived override
            // decides.
            if (IsValidBlockerInfo(info))
            {
                _CurrentInfo = info;
                _Blockers.Add(_CurrentInfo);
            }
        }

        protected virtual bool IsValidBlockerInfo(T info)
        {
            return true;
        }

        static public bool ShouldBlockNotification(T info)
        {
            bool isFound = false;
            foreach (T item in _Blockers)
            {
                // The stored entry's CompareTo is called, so the stored code decides wildcard
                // matching.
                if (item.CompareTo(info) == 0)
                {
                    isFound = true;
                    break;
                }
            }
            if (isFound)
            {
                return true;
            }
            return false;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A rejected blocker never stored info, so disposing it leaves the list alone; removal
            // uses the list's equality, which for this info type is identity of the same instance.
            if (_CurrentInfo == null)
                return;

            if (_Blockers.Contains(_CurrentInfo))
            {
                _Blockers.Remove(_CurrentInfo);
            }
        }
    }
}
