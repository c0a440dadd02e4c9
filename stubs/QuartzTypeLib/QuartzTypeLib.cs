// Stand-in for QuartzTypeLib, the interop of Windows' DirectShow filter graph (quartz.dll), which
// these machines don't have. It makes no sound: RenderFile reads the file's length with TagLib#,
// and the position is a clock that Run starts and Pause and Stop hold.
using System;
using System.Diagnostics;

namespace QuartzTypeLib
{
    public interface IMediaControl
    {
        void Run();
        void Pause();
        void Stop();
        void RenderFile(string strFilename);
    }

    public interface IMediaPosition
    {
        double Duration { get; }
        double CurrentPosition { get; set; }
    }

    public interface FilgraphManager : IMediaControl
    {
    }

    public class FilgraphManagerClass : FilgraphManager, IMediaPosition
    {
        private double _duration;
        private double _start;
        private Stopwatch _clock = new Stopwatch();

        public void RenderFile(string strFilename)
        {
            using (TagLib.File file = TagLib.File.Create(strFilename))
            {
                if (file.Properties == null || file.Properties.Duration <= TimeSpan.Zero)
                {
                    throw new NotSupportedException("Cannot play back the file: " + strFilename);
                }
                _duration = file.Properties.Duration.TotalSeconds;
            }
        }

        public void Run()
        {
            _clock.Start();
        }

        public void Pause()
        {
            _clock.Stop();
        }

        public void Stop()
        {
            _clock.Stop();
        }

        public double Duration
        {
            get { return _duration; }
        }

        public double CurrentPosition
        {
            get { return Math.Min(_start + _clock.Elapsed.TotalSeconds, _duration); }
            set
            {
                _start = value;
                if (_clock.IsRunning)
                {
                    _clock.Restart();
                }
                else
                {
                    _clock.Reset();
                }
            }
        }
    }
}
