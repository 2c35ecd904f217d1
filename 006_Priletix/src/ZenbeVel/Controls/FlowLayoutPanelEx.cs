using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenbeVel.Controls
{
    /// <summary>
    /// 확장된 Flow Layout Panel
    /// </summary>
    public class FlowLayoutPanelEx : FlowLayoutPanel
    {
        /// <summary>플로우 패널 방향</summary>
        private enum eDirection
        {
            /// <summary>가로</summary>
            Horizontal
            /// <summary>세로</summary>
            ,Vertical
        }

        /// <summary>컨트롤의 초기 값 저장</summary>
        private Dictionary<Control, Size> m_controlsInfo = new Dictionary<Control, Size>();
        /// <summary>컨트롤의 초기 값 저장</summary>
        private Dictionary<Control, Size> ControlsInfo { get { return m_controlsInfo; } set { m_controlsInfo = value; } }

        /// <summary>Control 크기를 관련 속성 값으로 변경 중에 텀을 줌</summary>
        private bool m_manual = false;
        /// <summary>Control 크기를 관련 속성 값으로 변경 중에 텀을 줌</summary>
        private bool Manual { get { return m_manual; } set { m_manual = value; } }

        private bool m_AutoFill = false;
        public bool AutoFill { get { return m_AutoFill; } set { m_AutoFill = value; RefreshControlSize(); } }


        public FlowLayoutPanelEx()
        {
            // WrapContents is off, so every child sits in one line, and AutoScroll handles any
            // overflow along that line.
            this.AutoScroll = true;//자동 스크롤 On
            this.WrapContents = false;//Controls 불가능
        }

        public new FlowDirection FlowDirection
        {
            set
            {
                base.FlowDirection = value;
                RefreshControlSize();
            }
            get { return base.FlowDirection; }
        }

        private eDirection Direction
        {
            get { return FlowDirection == FlowDirection.LeftToRight || FlowDirection == FlowDirection.RightToLeft ? eDirection.Horizontal : eDirection.Vertical; }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RefreshControlSize();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Adding the same control twice throws, because Dictionary.Add rejects duplicate keys.
            ControlsInfo.Add(e.Control, e.Control.Size);
            e.Control.SizeChanged += Control_SizeChanged;
            RefreshControlSize();
        }


        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // The SizeChanged handler is not detached when a control is removed, so a control that
            // is later resized still triggers a refresh of this panel.
            ControlsInfo.Remove(e.Control);
            RefreshControlSize();
        }

        /// <summary>
        /// 컨트롤의 크기 변환
        /// </summary>
        public void RefreshControlSize()
        {
            // While AutoFill is false, children keep their own sizes.
            if (!AutoFill) return;

            SuspendLayout();

            // Manual stops the SizeChanged events raised by the resizes below from starting
            // another RefreshControlSize.
            Manual = true;

            Size bounds;

            foreach (Control control in Controls)
            {
                bounds = control.Size;

                // 패널 방향값에 따라 max값 적용
                if (Direction == eDirection.Horizontal)
                {
                    // In a horizontal flow, each child's height is stretched to the panel's client
                    // height minus the panel padding and the child's own margins.
                    bounds = new Size(0, GetHeight(control));//가로 정렬
                    control.Height = bounds.Height;// 컨트롤 크기 변경

                }
                else
                {
                    bounds = new Size(GetWidth(control), 0);//세로 정렬
                    control.Width = bounds.Width;// 컨트롤 크기 변경
                }

                // 주로 컨트롤에 AutoSize가 반영되어 있기 때문에 수정 사항이 발생할 수 있다.
                if (control.AutoSize)
                {
                    // An AutoSize child would shrink back to its content, so its minimum and
                    // maximum are pinned to the same size; the other side is 0, which means no
                    // limit.
                    control.MaximumSize = bounds;
                    control.MinimumSize = bounds;
                }
            }

            Manual = false;

            ResumeLayout();
        }

        /// <summary>
        /// 컨트롤의 크기가 내 마음대로 바뀌면 전체적으로 조정을 해야함.
        /// </summary>
        private void Control_SizeChanged(object sender, EventArgs e)
        {
            if (Manual) return;//위에서 내가 조정하는거면 다시 조정하지 않음.
            RefreshControlSize();
        }

        private int GetWidth(Control control)
        {
            return MAX_WIDTH - control.Margin.Left - control.Margin.Right;
        }

        private int GetHeight(Control control)
        {
            return MAX_HEIGHT - control.Margin.Top - control.Margin.Bottom;
        }

        private int MAX_WIDTH
        {
            get
            {
                // 마진 크기 빼고
                return GetWidth() - this.Padding.Left - this.Padding.Right;
            }
        }

        private int MAX_HEIGHT
        {
            get
            {
                // 마진 크기 빼고
                return GetHeight() - this.Padding.Top - this.Padding.Bottom;
            }
        }

        /// <summary>
        /// 컨트롤 넓이 값 구하기
        /// </summary>
        private int GetWidth()
        {
            // The width is one pixel short of the client width; this value feeds MAX_WIDTH and so
            // every stretched width in a vertical flow.
            return this.ClientRectangle.Width - 1;
        }

        /// <summary>
        /// 컨트롤 높이 구하기
        /// </summary>
        private int GetHeight()
        {
            return this.ClientRectangle.Height;
        }
    }
}
