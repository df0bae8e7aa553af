/*
 * Animates sparks over the Fire owner on the frame clock. SetRendering is the one switch: it
 * always unhooks OnRendering first, so the handler is never attached twice. It hooks OnRendering
 * again only while IsFiring is true and the adorner is loaded; otherwise it clears the sparks and
 * repaints blank. Each frame, OnRendering ages and moves the sparks, refills them up to MaxSparks
 * and invalidates, and OnRender then draws them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// Draws flames over the whole of its Fire owner: sparks rise from the bottom edge, shrink and
    /// fade from yellow to red. They are moved once per rendered frame while IsFiring is true.
    /// </summary>
    public class FireAdorner : Adorner
    {
        private const int MaxSparks = 120;
        private readonly Random random = new Random();
        private readonly List<Spark> sparks = new List<Spark>();
        private bool isFiring;

        public FireAdorner(Fire owner) : base(owner)
        {
            IsHitTestVisible = false;
            Loaded += (sender, e) => SetRendering();
            Unloaded += (sender, e) => CompositionTarget.Rendering -= OnRendering;
        }

        public bool IsFiring
        {
            get { return isFiring; }
            set
            {
                isFiring = value;
                SetRendering();
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            foreach (var spark in sparks)
            {
                // At Life 1 the ARGB colour is (255, 255, 220, 0), opaque yellow. At Life 0.5 it
                // is (127, 255, 110, 0): alpha and green fall together, so the spark turns redder
                // and fainter.
                var color = Color.FromArgb((byte)(255 * spark.Life), 255, (byte)(220 * spark.Life), 0);
                drawingContext.DrawEllipse(new SolidColorBrush(color), null, spark.Position, spark.Size * spark.Life, spark.Size * spark.Life);
            }
        }

        private void SetRendering()
        {
            CompositionTarget.Rendering -= OnRendering;
            if (isFiring && IsLoaded)
            {
                CompositionTarget.Rendering += OnRendering;
            }
            else
            {
                sparks.Clear();
                InvalidateVisual();
            }
        }

        private void OnRendering(object sender, EventArgs e)
        {
            double width = ActualWidth, height = ActualHeight;
            for (int i = sparks.Count - 1; i >= 0; i--)
            {
                var spark = sparks[i];
                spark.Position.Offset(random.NextDouble() - 0.5, -spark.Speed);
                // Life drops 0.02 per frame, so a spark lasts about 50 frames. The loop runs
                // backwards so that RemoveAt does not skip the next spark.
                spark.Life -= 0.02;
                if (spark.Life <= 0)
                {
                    sparks.RemoveAt(i);
                }
            }
            // The size check stops sparks from being added before layout has given the adorner a
            // size.
            while (sparks.Count < MaxSparks && width > 0 && height > 0)
            {
                sparks.Add(new Spark
                {
                    Position = new Point(width * (0.2 + 0.6 * random.NextDouble()), height),
                    Speed = height / 60 * (0.5 + random.NextDouble()),
                    Size = Math.Max(2, width / 12 * random.NextDouble()),
                    Life = 1
                });
            }
            InvalidateVisual();
        }

        private class Spark
        {
            public double Life;
            public Point Position;
            public double Size;
            public double Speed;
        }
    }
}
