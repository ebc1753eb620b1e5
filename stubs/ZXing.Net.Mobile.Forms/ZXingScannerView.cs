// Stands in for ZXing.Net.Mobile's Forms scanner view: the camera is the host's, which hands a scanned text to Scan.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    public class ZXingScannerView : View
    {
        public static readonly BindableProperty IsScanningProperty =
            BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);

        public static readonly BindableProperty ScanResultCommandProperty =
            BindableProperty.Create(nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView), null);

        public static readonly BindableProperty ResultProperty =
            BindableProperty.Create(nameof(Result), typeof(Result), typeof(ZXingScannerView), null, BindingMode.OneWayToSource);

        /// <summary>
        /// Every view built is held weakly here so that Scan can find it; the ZXing.Net.Mobile view
        /// keeps no such list and reads codes from its own camera.
        /// </summary>
        static readonly List<WeakReference<ZXingScannerView>> views = new List<WeakReference<ZXingScannerView>>();

        public ZXingScannerView()
        {
            lock (views)
                views.Add(new WeakReference<ZXingScannerView>(this));
        }

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning
        {
            get => (bool)GetValue(IsScanningProperty);
            set => SetValue(IsScanningProperty, value);
        }

        public ICommand ScanResultCommand
        {
            get => (ICommand)GetValue(ScanResultCommandProperty);
            set => SetValue(ScanResultCommandProperty, value);
        }

        public Result Result
        {
            get => (Result)GetValue(ResultProperty);
            set => SetValue(ResultProperty, value);
        }

        // The scanner on screen that is scanning now (the latest one shown), or null.
        public static ZXingScannerView Current
        {
            get
            {
                lock (views)
                {
                    views.RemoveAll(w => !w.TryGetTarget(out _));
                    return views.Select(w => w.TryGetTarget(out var v) ? v : null)
                        .LastOrDefault(v => v != null && v.IsScanning && v.IsShown());
                }
            }
        }

        // The host's camera read a code: the scanner on screen reports it; false when none is scanning.
        public static bool Scan(string text)
        {
            var view = Current;
            view?.RaiseScanResult(new Result(text));
            return view != null;
        }

        public void RaiseScanResult(Result result)
        {
            Result = result;
            OnScanResult?.Invoke(result);
            if (ScanResultCommand?.CanExecute(result) == true)
                ScanResultCommand.Execute(result);
        }

        /// <summary>
        /// Shown means its parents lead up to the Application, so a scanning view off the page tree
        /// is passed over.
        /// </summary>
        bool IsShown()
        {
            Element element = this;
            while (element.Parent != null)
                element = element.Parent;
            return element is Application;
        }
    }
}
