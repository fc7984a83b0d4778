/*
 * Runs a periodic tick: while run is true, a BackgroundWorker reports progress about every 60 ms,
 * and each report raises TransitionStep. Start begins the loop and Stop or CloseWait clear run.
 * When the worker exits, it sets a manual-reset handle that CloseWait waits on for up to 10
 * seconds.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace CustomClasses.CCGraph
{
	public class TransitonStepEventArgs : EventArgs
	{
		internal TransitonStepEventArgs()
		{ }
	}

	class TransitionManager
	{
		public event EventHandler<TransitonStepEventArgs> TransitionStep;

		BackgroundWorker backgroundTransition = new BackgroundWorker();
		IContainer components;
		public bool run = false;
		EventWaitHandle waitHandle;

		public TransitionManager()
		{
			Init();

			InitializeComponent();
			InitializeBackgroundWorker();
		}

		protected virtual void OnTransitionStep(TransitonStepEventArgs transitonStepEventArgs)
		{
			if (TransitionStep != null)
				TransitionStep(this, transitonStepEventArgs);
		}

		private void InitializeBackgroundWorker()
		{
			backgroundTransition.DoWork +=
				new DoWorkEventHandler(backgroundTransition_DoWork);
			backgroundTransition.ProgressChanged +=
				new ProgressChangedEventHandler(backgroundTransition_ProgressChanged);
			backgroundTransition.WorkerReportsProgress = true;
		}

		private void backgroundTransition_ProgressChanged(
			object sender, ProgressChangedEventArgs e)
		{
			// Handlers receive null as the event args.
			OnTransitionStep(null);
		}

		private void backgroundTransition_DoWork(
			object sender, DoWorkEventArgs e)
		{
			// The loop checks run on each pass, so clearing it ends the loop within about one
			// sleep.
			while (run)
			{
				backgroundTransition.ReportProgress(10);
				Thread.Sleep(60);
			}
			waitHandle.Set();
		}

		public void Init()
		{
			waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
			waitHandle.Reset();
		}

		public void CloseWait()
		{
			run = false;
			// If the worker has not run since Init, nothing sets the handle, so this waits the
			// full 10 seconds.
			bool done = waitHandle.WaitOne(10000);

			if (done)
				Console.WriteLine("Thread[{0:d4}]: Wait released!!!", Thread.CurrentThread.GetHashCode());
			else
				Console.WriteLine("Thread[{0:d4}]: Wait timeout!!!", Thread.CurrentThread.GetHashCode());
		}

		public void Add()
		{}

		public void Start()
		{
			run = true;
			// A busy worker is not restarted; if its loop has not yet exited, setting run keeps it
			// going.
			if (!backgroundTransition.IsBusy)
				backgroundTransition.RunWorkerAsync();
		}

		public void Stop()
		{
			run = false;
		}

		private void InitializeComponent()
		{ }
	}
}
