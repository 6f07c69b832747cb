// Stand-in for the Telerik UI controls: the page view, shown as a TabControl whose tabs are the
// pages; SelectedPage switches the shown page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum StripViewButtons { None = 0, LeftScroll = 1, RightScroll = 2, Scroll = LeftScroll | RightScroll, Close = 4, ItemList = 8, All = Scroll | Close | ItemList }

    public enum StripViewItemAlignment { Near, Center, Far }

    public enum StripViewItemFitMode { None, Fill, Shrink, ShrinkAndFill }

    public enum StripViewAlignment { Top, Bottom, Left, Right }

    /// <summary>The tab strip of a RadPageView, as GetChildAt(0) gives it.</summary>
    public class RadPageViewStripElement : RadElement
    {
        /// <summary>
        /// These strip settings are only stored in this stub and change nothing on the TabControl's
        /// tabs, unlike Telerik, where they set the strip's buttons, item alignment, fit mode and
        /// side.
        /// </summary>
        public StripViewButtons StripButtons { get; set; }
        public StripViewItemAlignment ItemAlignment { get; set; }
        public StripViewItemFitMode ItemFitMode { get; set; }
        public StripViewAlignment StripAlignment { get; set; }
    }

    /// <summary>A page: a tab of its RadPageView.</summary>
    public class RadPageViewPage : TabPage
    {
        /// <summary>
        /// Only stored in this stub; the tab keeps the size the TabControl gives it, unlike
        /// Telerik, where ItemSize sizes the page's item in the strip.
        /// </summary>
        public SizeF ItemSize { get; set; }
    }

    /// <summary>The pages of a RadPageView.</summary>
    public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
    {
        private readonly RadPageView owner;

        internal RadPageViewPageCollection(RadPageView owner) { this.owner = owner; }

        public int Count => owner.TabPages.Count;
        public RadPageViewPage this[int index] => (RadPageViewPage)owner.TabPages[index];
        public void Add(RadPageViewPage page) => owner.TabPages.Add(page);
        public void Remove(RadPageViewPage page) => owner.TabPages.Remove(page);

        public IEnumerator<RadPageViewPage> GetEnumerator()
        {
            foreach (TabPage page in owner.TabPages)
                if (page is RadPageViewPage radPage) yield return radPage;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly RadPageViewStripElement stripElement = new RadPageViewStripElement();

        public RadPageView()
        {
            RootElement = new RootRadElement();
            Pages = new RadPageViewPageCollection(this);
        }

        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; }
        public void BeginInit() { }
        public void EndInit() { }

        public RadPageViewPageCollection Pages { get; }

        public RadPageViewPage DefaultPage { get; set; }

        public RadPageViewPage SelectedPage
        {
            get => SelectedTab as RadPageViewPage;
            set => SelectedTab = value;
        }

        /// <summary>Index 0 is the tab strip element.</summary>
        public RadElement GetChildAt(int index) => index == 0 ? stripElement : null;
    }
}
