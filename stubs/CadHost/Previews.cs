// Stand-in for the CAD host's API (README, "Stand-ins"): the preview bitmaps of the ribbon's
// galleries and lists. Each is drawn from the object asked for (a block's entities, a linetype's
// pattern, a style's name, a lineweight's width) and handed over as an HBITMAP (under Mono: the
// GDI+ image that Bitmap.GetHbitmap gives), which the caller frees.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using AcadColor = Autodesk.AutoCAD.Colors.Color;

namespace Autodesk.AutoCAD.Internal
{
    public static partial class Utils
    {
        /// <summary>The block's entities, fitted into the image on the background; zero for an id that is no block.</summary>
        public static IntPtr GetBlockImage(ObjectId blockId, int width, int height, AcadColor background)
        {
            return Draw(blockId, width, height, background, (graphics, pen, obj, transaction) =>
            {
                var block = obj as BlockTableRecord;
                if (block == null)
                    return false;
                DrawEntities(graphics, pen, block, transaction, width, height);
                return true;
            });
        }

        /// <summary>A linear dimension drawn as the style makes it, with the style's name as its text.</summary>
        public static IntPtr GetDimStyleImage(ObjectId dimStyleId, int width, int height, AcadColor background)
        {
            return Draw(dimStyleId, width, height, background, (graphics, pen, obj, transaction) =>
            {
                var style = obj as DimStyleTableRecord;
                if (style == null)
                    return false;
                float left = width * 0.15f, right = width * 0.85f, baseLine = height * 0.8f, dimLine = height * 0.45f;
                graphics.DrawLine(pen, left, baseLine, left, dimLine - height * 0.1f);
                graphics.DrawLine(pen, right, baseLine, right, dimLine - height * 0.1f);
                graphics.DrawLine(pen, left, dimLine, right, dimLine);
                float arrow = Math.Max(2, width / 12f);
                graphics.FillPolygon(pen.Brush, new[] { new PointF(left, dimLine), new PointF(left + arrow, dimLine - arrow / 3), new PointF(left + arrow, dimLine + arrow / 3) });
                graphics.FillPolygon(pen.Brush, new[] { new PointF(right, dimLine), new PointF(right - arrow, dimLine - arrow / 3), new PointF(right - arrow, dimLine + arrow / 3) });
                DrawText(graphics, pen.Brush, style.Name, new RectangleF(0, 0, width, dimLine));
                return true;
            });
        }

        /// <summary>A leader with its arrow and a text box holding the style's name.</summary>
        public static IntPtr GetMLeaderStyleImage(ObjectId mleaderStyleId, int width, int height, AcadColor background)
        {
            return Draw(mleaderStyleId, width, height, background, (graphics, pen, obj, transaction) =>
            {
                string name = DictionaryName(obj, transaction);
                if (name == null)
                    return false;
                var tip = new PointF(width * 0.1f, height * 0.85f);
                var landing = new PointF(width * 0.45f, height * 0.35f);
                graphics.DrawLine(pen, tip, landing);
                graphics.DrawLine(pen, landing, new PointF(width * 0.55f, height * 0.35f));
                float arrow = Math.Max(2, width / 12f);
                graphics.FillEllipse(pen.Brush, tip.X - arrow / 3, tip.Y - arrow / 3, arrow * 2 / 3, arrow * 2 / 3);
                DrawText(graphics, pen.Brush, name, new RectangleF(width * 0.55f, height * 0.1f, width * 0.45f, height * 0.5f));
                return true;
            });
        }

        /// <summary>A table of three rows and columns whose title row holds the style's name.</summary>
        public static IntPtr GetTableStyleImage(ObjectId tableStyleId, int width, int height, AcadColor background)
        {
            return Draw(tableStyleId, width, height, background, (graphics, pen, obj, transaction) =>
            {
                string name = DictionaryName(obj, transaction);
                if (name == null)
                    return false;
                var table = new RectangleF(width * 0.08f, height * 0.1f, width * 0.84f, height * 0.8f);
                float row = table.Height / 4;
                graphics.DrawRectangle(pen, table.X, table.Y, table.Width, table.Height);
                for (int i = 1; i < 4; i++)
                    graphics.DrawLine(pen, table.Left, table.Top + i * row, table.Right, table.Top + i * row);
                for (int i = 1; i < 3; i++)
                    graphics.DrawLine(pen, table.Left + i * table.Width / 3, table.Top + row, table.Left + i * table.Width / 3, table.Bottom);
                DrawText(graphics, pen.Brush, name, new RectangleF(table.X, table.Y, table.Width, row));
                return true;
            });
        }

        /// <summary>A cell holding the cell style's name (an empty name: a plain cell).</summary>
        public static IntPtr GetTableCellStyleImage(string cellStyleName, int width, int height, AcadColor background)
        {
            using (var bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height)))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Pen pen = StartDrawing(graphics, background))
            {
                var cell = new RectangleF(width * 0.1f, height * 0.25f, width * 0.8f, height * 0.5f);
                graphics.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
                if (!string.IsNullOrEmpty(cellStyleName))
                    DrawText(graphics, pen.Brush, cellStyleName, cell);
                return bitmap.GetHbitmap();
            }
        }

        /// <summary>
        /// The linetype's pattern across the box, black on white: its description's "_" as dashes,
        /// "." as dots, spaces as gaps; a linetype without gaps draws solid. Zero for an id that is
        /// no linetype.
        /// </summary>
        public static IntPtr DrawLineTypePattern(ObjectId linetypeId, int left, int top, int right, int bottom)
        {
            int width = Math.Max(1, right - left), height = Math.Max(1, bottom - top);
            return Draw(linetypeId, width, height, AcadColor.FromRgb(255, 255, 255), (graphics, pen, obj, transaction) =>
            {
                var linetype = obj as LinetypeTableRecord;
                if (linetype == null)
                    return false;
                string pattern = linetype.AsciiDescription ?? string.Empty;
                int start = pattern.IndexOfAny(new[] { '_', '.' });
                pattern = start < 0 ? string.Empty : pattern.Substring(start).TrimEnd();
                float y = height / 2f;
                if (pattern.IndexOfAny(new[] { ' ', '.' }) < 0)
                {
                    graphics.DrawLine(pen, 0, y, width, y);
                    return true;
                }
                const float unit = 3;
                float x = 0;
                while (x < width)
                {
                    foreach (char c in pattern + " ")
                    {
                        if (c == '_')
                            graphics.DrawLine(pen, x, y, x + unit, y);
                        else if (c == '.')
                            graphics.FillRectangle(pen.Brush, x, y - 0.5f, 1, 1);
                        x += unit;
                    }
                }
                return true;
            });
        }

        /// <summary>
        /// A bar as wide as the lineweight prints (1/100 mm at 96 pixels an inch, one pixel at
        /// least), black on white; by layer, by block and the default draw 0.25 mm.
        /// </summary>
        public static IntPtr DrawLineWeightSquare(LineWeight lineWeight, int left, int top, int right, int bottom)
        {
            int width = Math.Max(1, right - left), height = Math.Max(1, bottom - top);
            int hundredths = (int)lineWeight < 0 ? 25 : (int)lineWeight;
            float thickness = Math.Min(height, Math.Max(1, (float)Math.Round(hundredths / 100.0 / 25.4 * 96)));
            using (var bitmap = new Bitmap(width, height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.FillRectangle(Brushes.Black, 0, (height - thickness) / 2, width, thickness);
                return bitmap.GetHbitmap();
            }
        }

        /// <summary>The host's icon of that resource name: its initial on a badge whose colour comes from the name.</summary>
        public static Icon GetAcadResourceIcon(string resourceName)
        {
            using (var bitmap = new Bitmap(32, 32))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                int hash = (resourceName ?? string.Empty).GetHashCode();
                graphics.Clear(Color.Transparent);
                using (var brush = new SolidBrush(Color.FromArgb(255, 64 + (hash & 0x7F), 64 + ((hash >> 8) & 0x7F), 64 + ((hash >> 16) & 0x7F))))
                    graphics.FillEllipse(brush, 1, 1, 30, 30);
                string initial = string.IsNullOrEmpty(resourceName) ? "?" : resourceName.TrimStart('I', 'D', '_').Substring(0, 1);
                DrawText(graphics, Brushes.White, initial, new RectangleF(0, 0, 32, 32));
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }

        /// <summary>Opens the object and draws it with the drawer; zero when it can't be opened or the drawer declines it.</summary>
        private static IntPtr Draw(ObjectId id, int width, int height, AcadColor background, Func<Graphics, Pen, DBObject, Transaction, bool> drawer)
        {
            if (id.IsNull || id.Database == null || width <= 0 || height <= 0)
                return IntPtr.Zero;
            using (Transaction transaction = id.Database.TransactionManager.StartOpenCloseTransaction())
            using (var bitmap = new Bitmap(width, height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Pen pen = StartDrawing(graphics, background))
            {
                DBObject obj;
                try
                {
                    obj = transaction.GetObject(id, OpenMode.ForRead);
                }
                catch (Autodesk.AutoCAD.Runtime.Exception)
                {
                    return IntPtr.Zero;
                }
                bool drawn = drawer(graphics, pen, obj, transaction);
                transaction.Commit();
                return drawn ? bitmap.GetHbitmap() : IntPtr.Zero;
            }
        }

        /// <summary>Fills the background and gives the pen that stands out on it (white on dark, black on light).</summary>
        private static Pen StartDrawing(Graphics graphics, AcadColor background)
        {
            Color back = background == null ? Color.White : Color.FromArgb(background.Red, background.Green, background.Blue);
            graphics.Clear(back);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            bool dark = back.R * 0.299 + back.G * 0.587 + back.B * 0.114 < 128;
            return new Pen(dark ? Color.White : Color.Black, 1);
        }

        private static void DrawText(Graphics graphics, Brush brush, string text, RectangleF box)
        {
            if (string.IsNullOrEmpty(text) || box.Height < 2)
                return;
            using (var font = new System.Drawing.Font(FontFamily.GenericSansSerif, Math.Max(1, box.Height * 0.5f), GraphicsUnit.Pixel))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                graphics.DrawString(text, font, brush, box, format);
        }

        /// <summary>The key of the object in the dictionary that owns it (styles are kept by name in dictionaries); null when none.</summary>
        private static string DictionaryName(DBObject obj, Transaction transaction)
        {
            if (obj == null || obj.OwnerId.IsNull)
                return null;
            var owner = transaction.GetObject(obj.OwnerId, OpenMode.ForRead) as DBDictionary;
            if (owner == null)
                return null;
            foreach (DBDictionaryEntry entry in owner)
                if (entry.Value == obj.ObjectId)
                    return entry.Key;
            return null;
        }

        /// <summary>The block's lines and circles, and the extents of its other entities, fitted into the image.</summary>
        private static void DrawEntities(Graphics graphics, Pen pen, BlockTableRecord block, Transaction transaction, int width, int height)
        {
            var entities = new List<Entity>();
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (ObjectId entityId in block)
            {
                var entity = transaction.GetObject(entityId, OpenMode.ForRead) as Entity;
                if (entity == null)
                    continue;
                Extents3d extents;
                try
                {
                    extents = entity.GeometricExtents;
                }
                catch (Autodesk.AutoCAD.Runtime.Exception)
                {
                    continue;
                }
                entities.Add(entity);
                minX = Math.Min(minX, extents.MinPoint.X);
                minY = Math.Min(minY, extents.MinPoint.Y);
                maxX = Math.Max(maxX, extents.MaxPoint.X);
                maxY = Math.Max(maxY, extents.MaxPoint.Y);
            }
            if (entities.Count == 0)
                return;
            const float margin = 2;
            double scale = Math.Min((width - 2 * margin) / Math.Max(maxX - minX, 1e-9), (height - 2 * margin) / Math.Max(maxY - minY, 1e-9));
            double offsetX = (width - (maxX - minX) * scale) / 2, offsetY = (height - (maxY - minY) * scale) / 2;
            Func<Point3d, PointF> map = p => new PointF((float)(offsetX + (p.X - minX) * scale), (float)(height - offsetY - (p.Y - minY) * scale));
            foreach (Entity entity in entities)
            {
                var line = entity as Line;
                var circle = entity as Circle;
                if (line != null)
                {
                    graphics.DrawLine(pen, map(line.StartPoint), map(line.EndPoint));
                }
                else if (circle != null)
                {
                    PointF center = map(circle.Center);
                    float radius = (float)(circle.Radius * scale);
                    graphics.DrawEllipse(pen, center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
                }
                else
                {
                    Extents3d extents = entity.GeometricExtents;
                    PointF low = map(extents.MinPoint), high = map(extents.MaxPoint);
                    graphics.DrawRectangle(pen, low.X, high.Y, Math.Max(1, high.X - low.X), Math.Max(1, low.Y - high.Y));
                }
            }
        }
    }
}
