using System;
using System.Threading;

namespace VideoTimeline.ThreadSafeCollections
{
	/// <summary>
	/// <c>ConvergeWait</c> implements the signal behaviour of an EventWaitHandle class 
	/// (EventResetMode.ManualReset) but is initialized to wait on a preset number of threads
	/// before it actually becomes signalled.
	/// </summary>
	/// <remarks>
	/// <c>ConvergeWait</c> has been designed to work with QueueThreadPool to allow the
	/// process method threads to block whilst other threads work through their number
	/// of queue items.
	/// </remarks>
	public class ConvergeWait : EventWaitHandle 
	{
		/// <summary>
		/// Number of Set calls since the last Reset. It is changed through Interlocked, while the
		/// other fields are plain.
		/// </summary>
		private int				_currentWaitingCount;
		private bool			_isReset;
		private int				_totalThreadsToWaitOn		= 1;
		private readonly object	_syncRoot					= new object();

		#region ctor
		/// <summary>
		/// Initializes a new 'ConvergeWait' class with the specified number of threads and an initial state of non signalled.
		/// </summary>
		/// <param name="numberOfThreads">
		/// The number of threads to wait upon before becoming 'Signalled'
		/// </param>
		public ConvergeWait(int numberOfThreads) : base(false, EventResetMode.ManualReset)
		{
			if (numberOfThreads < 1) {
				throw new System.ArgumentOutOfRangeException("numberOfThreads", "number of threads must be greater than 0");
			}

			_totalThreadsToWaitOn = numberOfThreads;
		}
		#endregion

		#region IsReset
		public bool IsReset { 
			get { return _isReset; }
		}
		#endregion

		#region Reset(int)
		/// <summary>
		/// Resets the 'ConvergeWait' event object to the non signalled state but specifying a different number of threads
		/// to await on.
		/// </summary>
		/// <param name="numberOfThreads">
		/// The number of threads to wait upon before becoming 'Signalled'
		/// </param>
		/// <returns>
		/// Returns the result from the call to 'base.Reset()'.
		/// </returns>
		/// <remarks>
		/// If the object is in a reset state, a call to this method with a different number of threads will throw an exception.
		/// </remarks>
		public bool Reset(int numberOfThreads) {
			// While a reset is pending, Reset may be repeated with the same count, which restarts
			// counting at zero, but may not change the count.
			if (_isReset && numberOfThreads != _totalThreadsToWaitOn) {
				throw new Exception("already in reset state, you may not call 'Reset' again.");
			}

			lock (_syncRoot) {
				_isReset	= true;
				_totalThreadsToWaitOn	= numberOfThreads;

				Interlocked.Exchange(ref _currentWaitingCount, 0);

				return base.Reset();
			}
		}
		#endregion

		#region Reset()
		/// <summary>
		/// Resets the 'ConvergeWait' event object to the non signalled state, keeping the current number of threads
		/// to await on.
		/// </summary>
		/// <returns>
		/// Returns the result from the call to 'base.Reset()'.
		/// </returns>
		public bool Reset() {
			return Reset(_totalThreadsToWaitOn);
		}
		#endregion

		#region Set()
		/// <summary>
		/// Sets the 'ConvergeWait' to the signalled state.
		/// </summary>
		/// <remarks>
		/// If a Reset is in effect then the method will not return until the subsequent call to 'Set()' is made
		/// from the total number of threads has been reached.
		/// 
		/// For example,
		/// 
		/// block1 = 2
		/// block2 = 5
		/// Reset(block1)
		/// ... somewhere before will push the queue item all of type 'A' ...
		/// Reset(block2)
		/// ... somewhere before will push the queue item all of type 'B' ...
		/// 
		/// future calls to Set() will unblock on the following call
		/// 
		/// thread 1 = Set()
		/// thread 2 = Set()
		/// thread 3 = Set()
		/// thread 4 = Set()
		/// thread 5 = Set()
		/// </remarks>
		public void Set() {
			lock (_syncRoot) {
				// Not in a reset: signal at once and record the count as already reached.
				if (_isReset == false) {
					base.Set();
					_isReset = false;
					Interlocked.Exchange(ref _currentWaitingCount, _totalThreadsToWaitOn);
				}
				else {
					// In a reset, only the Set that brings the count exactly to the total signals and
					// ends the reset. With 3 threads, the third Set releases the waiters.
					int count = Interlocked.Increment(ref _currentWaitingCount);
					if (count == _totalThreadsToWaitOn) {
						base.Set();
						_isReset = false;
					}
				}
			}
		}
		#endregion
	}
}
