/*
 * Tracks traffic per category. Each dictionary entry, keyed by string, pairs item details and a
 * name with separate upload and download number lists. The tracker is initialized with an
 * IPrivoTia source and a window in seconds, has a poll interval, starts and stops, and is
 * disposable.
 */
using ZaldeLio;
using System;
using System.Collections.Generic;

namespace ObriVik
{
    public interface IItemStatistics<T>
    {
        T ItemDetails
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        NumberList numberListUp
        {
            get;
            set;
        }

        NumberList numberListDown
        {
            get;
            set;
        }
    }

    public interface ITrafficStatistics : IDisposable
    {
        Dictionary<string, IItemStatistics<ICategoryInfo>> GetDictionaryCategoryStatistics();

        int PollInterval
        {
            get;
            set;
        }

        void Initialize(IPrivoTia IprivoTia, int iNumberSecondsToTrack);

        void CleanUp();

        void Start();

        void Stop();
    }
}
