/*
 * A RichTextBox that keeps one alignment across all of its text and takes its parent's background
 * colour. It can also refuse text selection.
 */
using System;
using System.Windows.Forms;

namespace ZenveNo.UILayouts.UIComponents
{
    /// <summary>
    /// A read-only text block drawn on its parent's colour, its text aligned as Alignment says.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        /// <summary>
        /// This is kept in a field because setting Text replaces the content, so the alignment must
        /// be applied again after each set.
        /// </summary>
        private HorizontalAlignment alignment = HorizontalAlignment.Left;

        public bool AnnotateText { get; set; }

        public int LineSpacing { get; set; }

        /// <summary>
        /// When false, no text can be selected.
        /// </summary>
        public bool SelectableText { get; set; } = true;

        public HorizontalAlignment Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                ApplyAlignment();
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                ApplyAlignment();
            }
        }

        /// <summary>
        /// SelectAll makes SelectionAlignment apply to every paragraph. Select(0, 0) then collapses
        /// the selection to the start.
        /// </summary>
        private void ApplyAlignment()
        {
            SelectAll();
            SelectionAlignment = alignment;
            Select(0, 0);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                // The parent's colour is copied when the parent is set; later changes to the
                // parent's colour are not followed.
                BackColor = Parent.BackColor;
            }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            if (!SelectableText && SelectionLength > 0)
            {
                // Collapsing the selection raises SelectionChanged again with length 0, and that
                // call reaches the base.
                Select(SelectionStart, 0);
                return;
            }
            base.OnSelectionChanged(e);
        }
    }
}
