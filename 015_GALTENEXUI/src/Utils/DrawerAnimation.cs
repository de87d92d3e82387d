using System;
using WUL.Ctrls;
using System.Threading;
using System.Windows.Forms;

namespace GALTENEX.UI.Utils
{
    public class DrawerAnimation : IDisposable
    {
        GControl parentControl;
        GControl[] pullControlArr;
        /// <summary>
        /// Push controls shift left while the drawer opens and right while it closes; with
        /// pushControlAddWidth they also grow or shrink by the same step, so their right edge stays
        /// put.
        /// </summary>
        GControl[] pushControlArr;
        int initSpeed = 10;
        float acceleration;
        int distance;
        int sleepInterval = 15;
        EventHandler animateComplted;
        DrawerKind kind = DrawerKind.Open;

        /// <summary>
        /// Pixels moved so far; reset by Start and compared for exact equality with distance, so
        /// every step is clamped to never pass it.
        /// </summary>
        int travelledDistance = 0;
        int times = 0;
        Thread animateThread = null;
        /// <summary>
        /// Written by the UI thread and Dispose, read by the worker loop; once set, the loop ends
        /// after its current sleep.
        /// </summary>
        bool stopAnimate = false;
        object syncObj = new object();
        bool pushControlAddWidth;
        #region constructor
        /// <summary>
        /// Initializes a new instance of the DrawerAnimation class.
        /// </summary>
        /// <param name="kind">drawer style</param>
        /// <param name="pullControlArr">pull controls.</param>
        /// <param name="pushControlArr">push  controls. push controls will move or diminish with pull controls change.</param>
        /// <param name="pushControlAddWidth">If need set the push control width to full width,set pushControlAddWidth = true </param>
        /// <param name="acceleration">acceleration speed. If need to set a uniform speed,set acceleration is 0.</param>
        /// <param name="distance">animate move distance.</param>
        /// <param name="AnimateCompleted">animate completed event handler.</param>
        public DrawerAnimation(GControl parentControl, DrawerKind kind, GControl[] pullControlArr, GControl[] pushControlArr, bool pushControlAddWidth, float acceleration, int distance, EventHandler AnimateCompleted)
        {
            this.parentControl = parentControl;
            this.pullControlArr = pullControlArr;
            this.pushControlArr = pushControlArr;
            // Negative or zero acceleration both become 0, which gives a uniform step of initSpeed
            // pixels per tick.
            if (acceleration <= 0)
            {
                this.acceleration = 0;
            }
            else
            {
                this.acceleration = acceleration;
            }
            this.distance = distance;
            this.animateComplted = AnimateCompleted;
            this.kind = kind;
            this.pushControlAddWidth = pushControlAddWidth;
        }

        /// <summary>
        /// Initializes a new instance of the DrawerAnimation class.
        /// </summary>
        /// <param name="parentControl">The parent control.</param>
        /// <param name="kind">Animation kind.</param>
        /// <param name="pullControl">The pull control.</param>
        /// <param name="pushControlArr">The push controll arr.</param>
        /// <param name="acceleration">The acceleration.</param>
        /// <param name="distance">The distance.</param>
        /// <param name="AnimateCompleted">The animate completed.</param>
        public DrawerAnimation(GControl parentControl, DrawerKind kind, GControl pullControl, GControl[] pushControlArr, float acceleration, int distance, EventHandler AnimateCompleted)
            : this(parentControl,kind,new GControl[] { pullControl }, pushControlArr,false, acceleration, distance, AnimateCompleted)
        {

        }

        /// <summary>
        /// Initializes a new instance of the DrawerAnimation class.
        /// </summary>
        /// <param name="parentControl">The parent control.</param>
        /// <param name="kind">Animation kind.</param>
        /// <param name="pullControl">The pull control.</param>
        /// <param name="pushControl">The push control.</param>
        /// <param name="acceleration">The acceleration.</param>
        /// <param name="distance">The distance.</param>
        /// <param name="AnimateCompleted">The animate completed.</param>
        public DrawerAnimation(GControl parentControl, DrawerKind kind, GControl pullControl, GControl pushControl, float acceleration, int distance, EventHandler AnimateCompleted)
            :this(parentControl,kind,pullControl,new GControl[]{pushControl}, acceleration, distance, AnimateCompleted)
        {
        }

        /// <summary>
        /// Initializes a new instance of the DrawerAnimation class.
        /// Default set a uniform speed.
        /// </summary>
        /// <param name="parentControl">The parent control.</param>
        /// <param name="kind">Animation kind.</param>
        /// <param name="pullControl">The pull control.</param>
        /// <param name="pushControl">The push control.</param>
        /// <param name="distance">The distance.</param>
        /// <param name="AnimateCompleted">The animate completed.</param>
        public DrawerAnimation(GControl parentControl, DrawerKind kind, GControl pullControl, GControl pushControl, int distance, EventHandler AnimateCompleted)
            : this(parentControl, kind, pullControl, pushControl,  0, distance, AnimateCompleted)
        {
        }
        #endregion

        #region method
        /// <summary>
        /// The worker thread only sleeps and posts DoAnimate to the parent's UI thread, so control
        /// sizes are changed on the UI thread alone.
        /// </summary>
        void StartAnimate()
        {
            try
            {
                animateThread = new Thread(
                    new ThreadStart(
                        delegate()
                        {
                            // The loop keeps posting one call per Interval until DoAnimate sets
                            // stopAnimate, so a few calls may already be queued after the stop;
                            // DoAnimate checks the flag first to make those do nothing.
                            while (!stopAnimate)
                            {
                                Thread.Sleep(Interval);
                                parentControl.SafeBeginInvoke(new MethodInvoker(delegate()
                                {
                                    // Queued calls run one at a time under syncObj, so
                                    // travelledDistance and times are not updated by two steps at
                                    // once.
                                    lock (syncObj)
                                    {
                                        DoAnimate();
                                    }
                                }));
                            }
                        }
                    )
                );

                animateThread.IsBackground = true;
                animateThread.Start();
            }
            catch { }
        }

        void DoAnimate()
        {
            if (stopAnimate)
            {
                return;
            }
            // Completion is detected on the tick after the last move, so the handler runs one
            // Interval after the final frame. The remaining step then computes as 0, so the body
            // below changes nothing.
            if (this.travelledDistance == this.distance)
            {
                stopAnimate = true;

                if (animateComplted != null)
                {
                    animateComplted(this, EventArgs.Empty);
                }
            }

            this.times++;

            // Step grows linearly with the tick count: with initSpeed 10 and acceleration 2.5,
            // ticks 1..3 move 12, 15 and 17 pixels (the fractional part is truncated).
            int animateDistance = initSpeed + (int)(acceleration * times);
            // The last step is cut to the remainder so travelledDistance lands exactly on
            // distance; e.g. 190 travelled of 200 with a step of 15 moves only 10.
            if (travelledDistance + animateDistance >= this.distance)
            {
                animateDistance = this.distance - travelledDistance;
            }

            // Open shrinks pull controls and moves push controls left; the close branch does the
            // exact reverse, so an open followed by a close of the same distance restores the
            // original bounds.
            if (this.kind == DrawerKind.Open)
            {
                if (pushControlArr != null && pushControlArr.Length > 0)
                {
                    foreach (GControl pushControl in pushControlArr)
                    {
                        if (pushControlAddWidth)
                        {
                            pushControl.Width += animateDistance;
                        }

                        pushControl.Left -= animateDistance;
                    }
                }

                if (pullControlArr != null)
                {
                    foreach (GControl pullControl in pullControlArr)
                    {
                        pullControl.Width -= animateDistance;
                    }
                }
            }
            else
            {
                if (pullControlArr != null)
                {
                    foreach (GControl pullControl in pullControlArr)
                    {
                        pullControl.Width += animateDistance;
                    }
                }

                if (pushControlArr != null && pushControlArr.Length > 0)
                {
                    foreach (GControl pushControl in pushControlArr)
                    {
                        pushControl.Left += animateDistance;

                        if (pushControlAddWidth)
                        {
                            pushControl.Width -= animateDistance;
                        }
                    }
                }
            }

            this.travelledDistance += animateDistance;

        }
        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {

            // Nothing happens and the completion handler is never raised when distance is 0 or
            // both control arrays are null.
            if (this.distance == 0 || (this.pushControlArr == null && pullControlArr==null) )
            {
                return;
            }

            // Counters are reset so one instance can be started again; stopAnimate is not reset
            // here, so a second Start after completion posts no moves and the new thread exits
            // after one Interval.
            this.travelledDistance = 0;
            this.times = 0;

            StartAnimate();

        }
        #endregion

        #region property
        /// <summary>
        /// Gets or sets the interval.
        /// </summary>
        /// <value>The interval.</value>
        public int Interval
        {
            get { return this.sleepInterval; }
            set { this.sleepInterval = value; }
        }

        /// <summary>
        /// Gets or sets the init speed.
        /// </summary>
        /// <value>The init speed.</value>
        public int InitSpeed
        {
            get { return this.initSpeed; }
            set
            {
                // Zero or negative values are ignored so each step moves at least one pixel even
                // with no acceleration.
                if (value > 0)
                {
                    this.initSpeed = value;
                }
            }
        }
       
        #endregion


        #region IDisposable 成员

        public void Dispose()
        {
            if (animateThread != null)
            {
                stopAnimate = true;
                // Setting the flag before Abort also keeps any already queued DoAnimate calls from
                // moving controls.
                animateThread.Abort();
                animateThread = null;
            }

        }

        #endregion
    }
}
