// Stand-in for VintaSoft TWAIN (Vintasoft.WpfTwain): the scanner device type; as no scanner is found, none is ever made.
using System;
using System.IO;
using Vintasoft.WpfTwain.ImageEncoders;

namespace Vintasoft.WpfTwain
{
    public enum DeviceState { Closed, Open, Enabled }

    public enum TransferMode { Native }

    public enum PageSize { A4 }

    public enum PixelType { Gray }

    public enum DuplexMode { None }

    public struct Resolution
    {
        public Resolution(float horizontal, float vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        public float Horizontal { get; }
        public float Vertical { get; }
    }

    public class DeviceInfo
    {
        internal DeviceInfo() { }

        public string ProductName { get; internal set; }
    }

    public class DocumentFeeder
    {
        internal DocumentFeeder() { }

        public bool Enabled { get; internal set; }
        public bool AutoFeed { get; set; }
        public DuplexMode DuplexMode { get; internal set; }
        public bool DuplexEnabled { get; set; }
    }

    public class AcquiredImage : IDisposable
    {
        internal AcquiredImage() { }

        public void SaveToStream(Stream stream, TwainPngEncoderSettings settings) =>
            throw new InvalidOperationException("No scanner is connected.");

        public void Dispose() { }
    }

    public class ImageAcquiredEventArgs : EventArgs
    {
        internal ImageAcquiredEventArgs() { }

        public AcquiredImage Image { get; internal set; }
        public bool Cancel { get; set; }
    }

    /// <summary>A TWAIN scanner. Only a DeviceManager hands out devices, and it finds none.</summary>
    public class Device
    {
        internal Device() { }

        public DeviceInfo Info { get; } = new DeviceInfo();
        public DeviceState State { get; private set; } = DeviceState.Closed;
        public DocumentFeeder DocumentFeeder { get; } = new DocumentFeeder();
        public bool ShowUI { get; set; }
        public bool DisableAfterAcquire { get; set; }
        public TransferMode TransferMode { get; set; }
        public PageSize PageSize { get; set; }
        public Resolution Resolution { get; set; }
        public PixelType PixelType { get; set; }

        public event EventHandler<ImageAcquiredEventArgs> ImageAcquired;
        public event EventHandler ScanFailed;
        public event EventHandler ScanCanceled;
        public event EventHandler ScanFinished;

        /// <summary>
        /// Open and Acquire always throw in this stub, unlike VintaSoft TWAIN, which opens the
        /// scanner's data source and starts a scan; as a result ImageAcquired, ScanFailed,
        /// ScanCanceled and ScanFinished are never raised here.
        /// </summary>
        public void Open() => throw new InvalidOperationException("No scanner is connected.");

        public void Acquire() => throw new InvalidOperationException("No scanner is connected.");

        public void Disable() => State = DeviceState.Open;

        public void Close() => State = DeviceState.Closed;
    }
}
