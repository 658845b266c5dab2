using System;
using System.Threading;

namespace ZenveNo.Infrastructure
{
    /// <summary>
    /// Runs the work on its own thread, then hands its result to the completion on that thread.
    /// </summary>
    public class ThreadedExecuter<T>
    {
        private readonly Func<T> work;
        private readonly Action<T> complete;
        private ApartmentState apartmentState = ApartmentState.MTA;

        public bool IsBackground { get; set; }

        public ThreadedExecuter(Func<T> work, Action<T> complete)
        {
            this.work = work;
            this.complete = complete;
        }

        public void SetApartmentState()
        {
            apartmentState = ApartmentState.STA;
        }

        public void Start()
        {
            Thread thread = new Thread(() => complete(work())) { IsBackground = IsBackground };
            thread.SetApartmentState(apartmentState);
            thread.Start();
        }
    }
}
