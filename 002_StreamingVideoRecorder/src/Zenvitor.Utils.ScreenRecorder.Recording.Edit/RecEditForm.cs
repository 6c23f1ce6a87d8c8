using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zenvitor.VideoDownloadCapture.BaseForms;
using Zenvitor.WinAPI;

namespace Zenvitor.Utils.ScreenRecorder.Recording.Edit
{
    /// <summary>
    /// 录制时在录制区域上绘图（形状、文字），画上的内容会被录进视频。
    /// 窗口只在画出的图形处可见（Region），选中工具时覆盖录制区域（显示当时的屏幕画面）以接收鼠标。
    /// </summary>
    public class RecEditForm : BaseForm
    {
        /// <summary>
        /// 画出的一个元素，用一个填充路径表示，路径同时决定窗口的可见范围
        /// </summary>
        private class Element
        {
            public EditMode Mode;
            public Color Color;
            public int Width;
            public int FontSize;
            public string Text;
            public List<Point> Points = new List<Point>();

            public GraphicsPath GetPath()
            {
                var path = new GraphicsPath(FillMode.Winding);
                if (Points.Count == 0)
                    return path;
                Point p1 = Points[0], p2 = Points[Points.Count - 1];
                Rectangle rect = Rectangle.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
                int w = Math.Max(1, Width);
                switch (Mode)
                {
                    case EditMode.ShapeRectangle:
                        path.FillMode = FillMode.Alternate;
                        path.AddRectangle(Rectangle.Inflate(rect, w / 2 + 1, w / 2 + 1));
                        if (rect.Width > w && rect.Height > w)
                            path.AddRectangle(Rectangle.Inflate(rect, -(w + 1) / 2, -(w + 1) / 2));
                        break;
                    case EditMode.ShapeEllipse:
                        path.FillMode = FillMode.Alternate;
                        path.AddEllipse(Rectangle.Inflate(rect, w / 2 + 1, w / 2 + 1));
                        if (rect.Width > w && rect.Height > w)
                            path.AddEllipse(Rectangle.Inflate(rect, -(w + 1) / 2, -(w + 1) / 2));
                        break;
                    case EditMode.Line:
                        AddStroke(path, new[] { p1, p2 }, w);
                        break;
                    case EditMode.Arrow:
                        AddStroke(path, new[] { p1, p2 }, w);
                        AddArrowHead(path, p1, p2, w);
                        break;
                    case EditMode.Brush:
                        AddStroke(path, Points.ToArray(), w);
                        break;
                    case EditMode.Highlighter:
                        AddStroke(path, Points.ToArray(), w * 4);
                        break;
                    case EditMode.Text:
                        if (!string.IsNullOrEmpty(Text))
                            path.AddString(Text, FontFamily.GenericSansSerif, (int)FontStyle.Regular, FontSize * 96f / 72f, p1, StringFormat.GenericTypographic);
                        break;
                }
                return path;
            }

            static void AddStroke(GraphicsPath path, Point[] points, int width)
            {
                float r = width / 2f;
                for (int i = 0; i < points.Length; i++)
                {
                    path.AddEllipse(points[i].X - r, points[i].Y - r, width, width);
                    if (i == 0)
                        continue;
                    PointF a = points[i - 1], b = points[i];
                    float dx = b.X - a.X, dy = b.Y - a.Y;
                    float len = (float)Math.Sqrt(dx * dx + dy * dy);
                    if (len < 0.5f)
                        continue;
                    float nx = -dy / len * r, ny = dx / len * r;
                    path.AddPolygon(new[] { new PointF(a.X + nx, a.Y + ny), new PointF(b.X + nx, b.Y + ny), new PointF(b.X - nx, b.Y - ny), new PointF(a.X - nx, a.Y - ny) });
                }
            }

            static void AddArrowHead(GraphicsPath path, Point from, Point to, int width)
            {
                float dx = to.X - from.X, dy = to.Y - from.Y;
                float len = (float)Math.Sqrt(dx * dx + dy * dy);
                if (len < 1f)
                    return;
                float size = Math.Max(10f, width * 4f);
                float ux = dx / len, uy = dy / len;
                PointF baseCenter = new PointF(to.X - ux * size, to.Y - uy * size);
                path.AddPolygon(new[] {
                    new PointF(to.X + ux * width, to.Y + uy * width),
                    new PointF(baseCenter.X - uy * size / 2, baseCenter.Y + ux * size / 2),
                    new PointF(baseCenter.X + uy * size / 2, baseCenter.Y - ux * size / 2) });
            }
        }

        private List<Element> elements = new List<Element>();
        private Stack<List<Element>> undoStack = new Stack<List<Element>>();
        private Element drawingElement;
        private TextBox textBox;
        private Bitmap snapshot;
        private Rectangle snapshotRegion = Rectangle.Empty;
        private EditMode editMode = EditMode.None;
        private bool enableEditOperation = true;
        private Rectangle editRegion = Rectangle.Empty;
        private Rectangle controlRegion = Rectangle.Empty;

        public event EventHandler EditModeChanged = (sender, e) => { };

        public RecEditForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            DisableUserClose = true;
            DoubleBuffered = true;
            WindowShape.Follow(this);
            BackColor = Color.Black;
            KeyPreview = true;
            Region = new Region(Rectangle.Empty);
        }

        /// <summary>
        /// 可以绘图的区域（屏幕坐标），即录制区域
        /// </summary>
        public Rectangle EditRegion
        {
            get { return editRegion; }
            set
            {
                if (editRegion != value)
                {
                    editRegion = value;
                    UpdateShow();
                }
            }
        }

        /// <summary>
        /// 录制工具栏的位置（屏幕坐标），这里不接收鼠标
        /// </summary>
        public Rectangle ControlRegion
        {
            get { return controlRegion; }
            set
            {
                if (controlRegion != value)
                {
                    controlRegion = value;
                    UpdateRegion();
                }
            }
        }

        public EditMode EditMode
        {
            get { return editMode; }
            set
            {
                if (editMode != value)
                {
                    CommitText();
                    editMode = value;
                    UpdateShow();
                    EditModeChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// 是否接收鼠标绘图（选择颜色、字号时暂停）
        /// </summary>
        public bool EnableEditOperation
        {
            get { return enableEditOperation; }
            set
            {
                if (enableEditOperation != value)
                {
                    enableEditOperation = value;
                    UpdateShow();
                }
            }
        }

        private bool Active
        {
            get { return Visible && editMode != EditMode.None && enableEditOperation && !editRegion.IsEmpty; }
        }

        public void Undo()
        {
            CommitText();
            if (undoStack.Count == 0)
                return;
            elements = undoStack.Pop();
            UpdateRegion();
            Invalidate();
        }

        public void RemoveAllElements(bool recordUndo)
        {
            CommitText();
            if (elements.Count == 0)
                return;
            if (recordUndo)
                undoStack.Push(new List<Element>(elements));
            elements.Clear();
            UpdateRegion();
            Invalidate();
        }

        public void ClearUndoRedoState()
        {
            undoStack.Clear();
        }

        /// <summary>
        /// 录制区域或屏幕内容改变后重新显示
        /// </summary>
        public void UpdateShow()
        {
            if (Active)
                TakeSnapshot();
            else if (snapshot != null)
            {
                snapshot.Dispose();
                snapshot = null;
            }
            Cursor = Active ? (editMode == EditMode.Text ? Cursors.IBeam : Cursors.Cross) : Cursors.Default;
            UpdateRegion();
            Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateRegion();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateShow();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            UpdateRegion();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape && textBox == null)
                EditMode = EditMode.None;
            else if (e.KeyCode == Keys.Z && e.Control)
                Undo();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Active)
                return;
            if (e.Button == MouseButtons.Right)
            {
                EditMode = EditMode.None;
                return;
            }
            if (e.Button != MouseButtons.Left || !ClientEditRegion.Contains(e.Location))
                return;

            CommitText();
            if (editMode == EditMode.Text)
            {
                ShowTextBox(e.Location);
                return;
            }
            drawingElement = new Element()
            {
                Mode = editMode,
                Color = editMode == EditMode.Highlighter ? Color.FromArgb(128, EditConfig.HighlightColor) : EditConfig.LineColor,
                Width = EditConfig.LineWidth,
            };
            drawingElement.Points.Add(e.Location);
            drawingElement.Points.Add(e.Location);
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (drawingElement == null)
                return;
            Point pt = ClampToEditRegion(e.Location);
            if (drawingElement.Mode == EditMode.Brush || drawingElement.Mode == EditMode.Highlighter)
                drawingElement.Points.Add(pt);
            else
                drawingElement.Points[drawingElement.Points.Count - 1] = pt;
            Invalidate(ClientEditRegion);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (drawingElement == null)
                return;
            Capture = false;
            Element element = drawingElement;
            drawingElement = null;
            if (element.Points[0] != element.Points[element.Points.Count - 1] || element.Points.Count > 2)
                AddElement(element);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (snapshot != null)
                g.DrawImage(snapshot, RectangleToClient(snapshotRegion));
            g.SetClip(ClientEditRegion);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Element element in elements)
                FillElement(g, element);
            if (drawingElement != null)
                FillElement(g, drawingElement);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (snapshot != null)
            {
                snapshot.Dispose();
                snapshot = null;
            }
        }

        private Rectangle ClientEditRegion
        {
            get { return RectangleToClient(editRegion); }
        }

        private Point ClampToEditRegion(Point pt)
        {
            Rectangle r = ClientEditRegion;
            return new Point(Math.Max(r.Left, Math.Min(r.Right - 1, pt.X)), Math.Max(r.Top, Math.Min(r.Bottom - 1, pt.Y)));
        }

        private static void FillElement(Graphics g, Element element)
        {
            using (GraphicsPath path = element.GetPath())
            using (var brush = new SolidBrush(element.Color))
                g.FillPath(brush, path);
        }

        private void AddElement(Element element)
        {
            undoStack.Push(new List<Element>(elements));
            elements.Add(element);
            UpdateRegion();
        }

        /// <summary>
        /// 窗口的可见范围：绘图时为整个录制区域，否则只是画出的图形；工具栏处总是除外
        /// </summary>
        private void UpdateRegion()
        {
            if (!IsHandleCreated || IsDisposed)
                return;
            Region region;
            if (Active)
                region = new Region(ClientEditRegion);
            else
            {
                region = new Region(Rectangle.Empty);
                foreach (Element element in elements)
                {
                    using (GraphicsPath path = element.GetPath())
                        region.Union(path);
                }
                region.Intersect(ClientEditRegion);
            }
            if (!controlRegion.IsEmpty)
                region.Exclude(RectangleToClient(controlRegion));
            Region old = Region;
            Region = region;
            if (old != null)
                old.Dispose();
        }

        /// <summary>
        /// 取得录制区域当前的屏幕画面，作为绘图时的背景
        /// </summary>
        private void TakeSnapshot()
        {
            if (!IsHandleCreated)
                return;
            Region old = Region;
            Region = new Region(Rectangle.Empty);
            if (old != null)
                old.Dispose();
            for (int i = 0; i < 3; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            var bmp = new Bitmap(Math.Max(1, editRegion.Width), Math.Max(1, editRegion.Height));
            using (Graphics g = Graphics.FromImage(bmp))
                g.CopyFromScreen(editRegion.Location, Point.Empty, editRegion.Size);
            if (snapshot != null)
                snapshot.Dispose();
            snapshot = bmp;
            snapshotRegion = editRegion;
        }

        private void ShowTextBox(Point location)
        {
            textBox = new TextBox()
            {
                BorderStyle = BorderStyle.FixedSingle,
                Font = new Font(FontFamily.GenericSansSerif, EditConfig.FontSize, FontStyle.Regular, GraphicsUnit.Point),
                ForeColor = EditConfig.LineColor,
                Location = location,
                Width = Math.Max(60, ClientEditRegion.Right - location.X - 4),
            };
            textBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    e.SuppressKeyPress = true;
                    if (e.KeyCode == Keys.Escape)
                        textBox.Text = "";
                    CommitText();
                }
            };
            textBox.LostFocus += (sender, e) => { if (!IsDisposed) BeginInvoke(new MethodInvoker(() => { if (textBox == sender) CommitText(); })); };
            Controls.Add(textBox);
            textBox.Focus();
        }

        private void CommitText()
        {
            if (textBox == null)
                return;
            TextBox box = textBox;
            textBox = null;
            if (!string.IsNullOrEmpty(box.Text))
            {
                var element = new Element()
                {
                    Mode = EditMode.Text,
                    Color = box.ForeColor,
                    FontSize = (int)box.Font.SizeInPoints,
                    Text = box.Text,
                };
                element.Points.Add(box.Location);
                AddElement(element);
            }
            Controls.Remove(box);
            box.Dispose();
            Invalidate();
        }
    }
}
