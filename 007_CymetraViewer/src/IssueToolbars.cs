/*
 * Holds issue toolbar visibility settings, each stored as a three-state flag: unset, shown or
 * hidden. SetFromOptions reads every flag from an options dictionary, and OverrideParent then
 * fills flags that are still unset from a parent's. The public getters report true for any flag
 * left unset. Enabled is a plain field that neither options nor inheritance touch.
 */
using System;
using System.Collections.Generic;

namespace Cymetra.Viewer
{
    public class IssueToolbars
    {
        /// <summary>
        /// Null means no option was given; the getter then reads as true.
        /// </summary>
        private Nullable<Boolean> _fixedValue;
        public Boolean Fixed { get { return (this._fixedValue == null) ? true : (Boolean)this._fixedValue; } }

        public Boolean Enabled = true;

        private Nullable<Boolean> _hasSeeAlsoButtonValue;
        public Boolean HasSeeAlsoButton { get { return (this._hasSeeAlsoButtonValue == null) ? true : (Boolean)this._hasSeeAlsoButtonValue; } }

        private Nullable<Boolean> _hasShowAssetsButtonValue;
        public Boolean HasShowAssetsButton { get { return (this._hasShowAssetsButtonValue == null) ? true : (Boolean)this._hasShowAssetsButtonValue; } }

        private Nullable<Boolean> _hasPageOptionsButtonValue;
        public Boolean HasPageOptionsButton { get { return (this._hasPageOptionsButtonValue == null) ? true : (Boolean)this._hasPageOptionsButtonValue; } }

        private Nullable<Boolean> _hasContentsButtonValue;
        public Boolean HasContentsButton { get { return (this._hasContentsButtonValue == null) ? true : (Boolean)this._hasContentsButtonValue; } }

        private Nullable<Boolean> _hasScrollbarButtonValue;
        public Boolean HasScrollbarButton { get { return (this._hasScrollbarButtonValue == null) ? true : (Boolean)this._hasScrollbarButtonValue; } }

        private Nullable<Boolean> _hasBookmarkButtonValue;
        public Boolean HasBookmarkButton { get { return (this._hasBookmarkButtonValue == null) ? true : (Boolean)this._hasBookmarkButtonValue; } }

        private Nullable<Boolean> _hasHelpButtonValue;
        public Boolean HasHelpButton { get { return (this._hasHelpButtonValue == null) ? true : (Boolean)this._hasHelpButtonValue; } }


        /// <summary>
        /// Every flag is reassigned, so a key missing from options resets that flag to null,
        /// discarding an earlier or inherited value. Call this before OverrideParent; the reverse
        /// order would wipe inherited values.
        /// </summary>
        public void SetFromOptions(Dictionary<String, String> options)
        {
            this._fixedValue = IsOptionVisible(options, "issueToolbars");
            this._hasSeeAlsoButtonValue = IsOptionVisible(options, "issueToolbarsSeeAlsoButton");
            this._hasShowAssetsButtonValue = IsOptionVisible(options, "issueToolbarsShowAssetsButton");
            this._hasPageOptionsButtonValue = IsOptionVisible(options, "issueToolbarsPageOptionsButton");
            this._hasContentsButtonValue = IsOptionVisible(options, "issueToolbarsContentsButton");
            this._hasScrollbarButtonValue = IsOptionVisible(options, "issueToolbarsScrollbarButton");
            this._hasBookmarkButtonValue = IsOptionVisible(options, "issueToolbarsBookmarkButton");
            this._hasHelpButtonValue = IsOptionVisible(options, "issueToolbarsHelpButton");
        }

        /// <summary>
        /// Case-insensitive: "Hidden" gives false; "visible", "" or any other text gives true; a
        /// missing key gives null.
        /// </summary>
        protected Nullable<Boolean> IsOptionVisible(Dictionary<String, String> options, String key)
        {
            if (options.ContainsKey(key))
            {
                String option = options[key];
                return option.ToLower() != "hidden";
            }
            return null;
        }


        /// <summary>
        /// Only fills gaps: a child's explicit value always wins, and a flag unset in both stays
        /// unset. For example, a child that hides help and leaves bookmarks unset, under a parent
        /// that hides bookmarks, ends with both hidden. The parent's private fields are read
        /// directly, so its unset flags are not defaulted to true here.
        /// </summary>
        public void OverrideParent(IssueToolbars parentToolbars)
        {
            if (this._fixedValue == null && parentToolbars._fixedValue != null)
            {
                this._fixedValue = parentToolbars._fixedValue;
            }
            if (this._hasSeeAlsoButtonValue == null && parentToolbars._hasSeeAlsoButtonValue != null)
            {
                this._hasSeeAlsoButtonValue = parentToolbars._hasSeeAlsoButtonValue;
            }
            if (this._hasShowAssetsButtonValue == null && parentToolbars._hasShowAssetsButtonValue != null)
            {
                this._hasShowAssetsButtonValue = parentToolbars._hasShowAssetsButtonValue;
            }
            if (this._hasPageOptionsButtonValue == null && parentToolbars._hasPageOptionsButtonValue != null)
            {
                this._hasPageOptionsButtonValue = parentToolbars._hasPageOptionsButtonValue;
            }
            if (this._hasContentsButtonValue == null && parentToolbars._hasContentsButtonValue != null)
            {
                this._hasContentsButtonValue = parentToolbars._hasContentsButtonValue;
            }
            if (this._hasScrollbarButtonValue == null && parentToolbars._hasScrollbarButtonValue != null)
            {
                this._hasScrollbarButtonValue = parentToolbars._hasScrollbarButtonValue;
            }
            if (this._hasBookmarkButtonValue == null && parentToolbars._hasBookmarkButtonValue != null)
            {
                this._hasBookmarkButtonValue = parentToolbars._hasBookmarkButtonValue;
            }
            if (this._hasHelpButtonValue == null && parentToolbars._hasHelpButtonValue != null)
            {
                this._hasHelpButtonValue = parentToolbars._hasHelpButtonValue;
            }
        }
    }
}
