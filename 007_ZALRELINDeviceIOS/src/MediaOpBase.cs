/*
 * Progress reporting types for the async device tasks. Progress is a standalone record of percent,
 * completion, abort flag and error fields, with a shared Empty instance for calls whose progress
 * nobody watches. StepsProgress wraps another progress and maps each of several equal steps into
 * its own slice of 0–100, passing only rising values on. IProgressHelper pairs each progress
 * report with an abort check, letting callers stop early.
 */
using System;
using ZALRELIN.Device;

namespace ZALRELIN.Device.IOS{
	internal class Progress : IProgress, ITaskProgresser{
		/// <summary>
		/// One instance shared by every caller of Empty, so its recorded percent and completion
		/// come from whichever call wrote last.
		/// </summary>
		static private Progress empty = new Progress();
		private string errorText;
		private SyncResult syncResult;
		private int errorCode;
		private bool userAbort = false;
		private object syncRoot;
		private int progressPercentage;
		private bool isComplete;

		public void OnProgress(int percent){
			this.progressPercentage = percent;
		}
		public void FireComplete(){
			this.isComplete = true;
			this.OnComplete(EventArgs.Empty);
		}
		protected virtual void OnComplete(EventArgs e){
			EventHandler complete_tmp = Complete;
			if (complete_tmp != null) {
				complete_tmp(this, e);
			}
		}

		#region IProgress 成员

		public event EventHandler Complete;

		/// <summary>
		/// Reports 100 after completion regardless of the last percent recorded.
		/// </summary>
		public int ProgressPercentage{
			get
			{
                if (this.isComplete)
                {
                    return 100;
                }
                return this.progressPercentage;
			}
		}

		public bool UserAbort{
			get { return userAbort;}
		}
        public object SyncRoot
        {
            get 
            {
                // The lock object is created on first use.
                if (this.syncRoot == null)
		        {
                    this.syncRoot = new Object();
		        }
                return this.syncRoot;
            }
        }

        public string ErrorText
        {
            get
            {
                return this.errorText;
            }
            set
            {
                this.errorText = value;
            }
        }
        public SyncResult SyncResult
        {
            get
            {
                return this.syncResult;
            }
            set
            {
                this.syncResult = value;
            }
        }
        public Int32 ErrorCode
        {
            get
            {
                return this.errorCode;
            }
            set
            {
                this.errorCode = value;
            }
        }
		#endregion
		public static Progress Empty{
			get{ return empty;}
		}
    }
    
    internal static class IProgressHelper
    {
        /// <summary>
        /// Returns true and sets syncResult to Cancelled when the user has aborted. Otherwise it
        /// forwards currentPercent only when it differs from oldPercent, and updates oldPercent
        /// through the ref.
        /// </summary>
        public static bool Async(IProgress asyncTask, ref SyncResult syncResult, ref int oldPercent, int currentPercent)
        {
            lock (asyncTask.SyncRoot)
            {
                if (asyncTask.UserAbort)
                {
                    syncResult = SyncResult.Cancelled;
                    return true;
                }
            }
            if (currentPercent != oldPercent)
            {
                oldPercent = currentPercent;
                asyncTask.OnProgress(oldPercent);
            }
            return false;
        }
        /// <summary>
        /// Same abort check, but it stores Cancelled on the progress itself and forwards every
        /// percent, unchanged or not.
        /// </summary>
        public static bool Async(IProgress progress, int percent)
        {
            lock (progress.SyncRoot)
            {
                if (progress.UserAbort)
                {
                    progress.SyncResult = SyncResult.Cancelled;
                    return true;
                }
            }
            progress.OnProgress(percent);
            return false;
        }
    }

    /// <summary>
    /// Splits the inner progress into stepCount equal parts; stepCount must be non-zero because it
    /// divides 100.
    /// </summary>
    internal class StepsProgress : IProgress, ITaskProgresser{
		IProgress progress;
		int stepCount;
		int currentStep;
		bool complete;
		int oldPercent;
        int progressPercentage;

		public StepsProgress(IProgress progress, int stepCount){
			this.progress = progress;
			this.stepCount = stepCount;
			this.currentStep = 0;
		}
		#region IProgress 成员

		/// <summary>
		/// Maps the percent within the current step to the overall percent. With 2 steps, step 1
		/// and percent 40: stepPercent = 50, so 50 * 1 + 50 * 40 / 100 = 70. Values that would go
		/// below the last reported one are raised to it, and only changes are forwarded.
		/// </summary>
		public void OnProgress(Int32 percent){
			Int32 stepPercent = 100/this.stepCount;
			Int32 percentValue = stepPercent * this.currentStep +  (stepPercent*percent/100);
			percentValue = Math.Min(100, percentValue);
			if (this.oldPercent > percentValue)
            {
                percentValue = this.oldPercent;
            }
            if (this.oldPercent != percentValue)
			{
				this.oldPercent = percentValue;
                this.progressPercentage = percentValue;
				this.progress.OnProgress(percentValue);
			}
		}
		public bool UserAbort{
			get
			{ return this.progress.UserAbort;}
		}

		/// <summary>
		/// Completing a sub-operation only advances one step; the inner progress completes when the
		/// last step is reached.
		/// </summary>
		public void FireComplete(){
			this.PerformStep();
		}
		/// <summary>
		/// Completes the inner progress at once, regardless of the current step; the complete flag
		/// keeps this from happening twice.
		/// </summary>
		public void FinalComplete(){
			if (!this.complete)
			{
				this.progress.FireComplete();
				this.complete = true;
			}
		}
		#endregion

		/// <summary>
		/// Integer division can leave the final value short of 100. With 3 steps, stepPercent is
		/// 33, so the last step reports 99; ProgressPercentage still returns 100 once complete.
		/// </summary>
		public void PerformStep(){
			this.currentStep ++;
			this.OnProgress(0);
			if (this.currentStep >= this.stepCount && !this.complete){
				this.progress.FireComplete();
				this.complete = true;
			}
		}
		public void PerformProgressCompleted(){
			while (currentStep < stepCount)
			{
				this.PerformStep();
			}
		}
		public int CurrentStep{
			get{return this.currentStep;}
		}
		#region IProgress 成员

        public string ErrorText
        {
            get
            {
                return this.progress.ErrorText;
            }
            set
            {
                this.progress.ErrorText = value;
            }
        }
        public Int32 ErrorCode
        {
            get
            {
                return this.progress.ErrorCode;
            }
            set
            {
                this.progress.ErrorCode = value;
            }
        }
        public SyncResult SyncResult
        {
            get
            {
                return this.progress.SyncResult;
            }
            set
            {
                this.progress.SyncResult = value;
            }
        }
        public object SyncRoot
        {
            get 
            {
                return this.progress.SyncRoot;
            }
        }

		#endregion

		public bool Completed{
			get{ return this.complete;}
		}
        #region IProgress 成员

        public int ProgressPercentage
        {
            get
            {

                if (this.Completed)
                {
                    return 100;
                }
                return progressPercentage;
            }
        }

        #endregion
    }
}
