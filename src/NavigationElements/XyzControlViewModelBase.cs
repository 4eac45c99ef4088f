/*
 * Base for the X/Y/Z editors: seven commands move a value along one axis by plus or minus a step,
 * or reset it. Subclasses decide what a movement changes and what RawCoords reports. After each
 * command, Coords is announced through PropertyChanged and then the ValueChanged delegate is
 * invoked, which is how owners such as the point light view model follow the edits. The step comes
 * from the shared static DefaultStep unless a subclass overrides Step, and holding Control alone
 * multiplies it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using Dalrovio.Core;

namespace Dalrovio.UI.NavigationElements
{
    internal abstract class XyzControlViewModelBase : DependencyObject, INotifyPropertyChanged
    {
        private const int BigStepModifier = 5;

        /// <summary>
        /// Static and read on every command, so one value serves every editor at once. The
        /// navigation view model overwrites it from the camera when it gets a scene.
        /// </summary>
        internal static double DefaultStep = 0.1;

        private readonly ICommand _xPlusCommand;
        private readonly ICommand _xMinusCommand;
        private readonly ICommand _yPlusCommand;
        private readonly ICommand _yMinusCommand;
        private readonly ICommand _zPlusCommand;
        private readonly ICommand _zMinusCommand;
        private readonly ICommand _resetCommand;

        /// <summary>
        /// A plain delegate field, not an event, invoked after the Coords notification.
        /// </summary>
        internal EventHandler ValueChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Subclasses apply a signed step along the axis; the minus commands pass the negated step.
        /// </summary>
        protected abstract void ApplyXMovement(double step);

        protected abstract void ApplyYMovement(double step);

        protected abstract void ApplyZMovement(double step);

        protected abstract void Reset();

        protected abstract Point3D RawCoords { get; }

        public ICommand ZMinusCommand
        {
            get { return _zMinusCommand; }
        }

        public ICommand ZPlusCommand
        {
            get { return _zPlusCommand; }
        }

        public ICommand YMinusCommand
        {
            get { return _yMinusCommand; }
        }

        public ICommand YPlusCommand
        {
            get { return _yPlusCommand; }
        }

        public ICommand XMinusCommand
        {
            get { return _xMinusCommand; }
        }

        public ICommand XPlusCommand
        {
            get { return _xPlusCommand; }
        }

        public ICommand ResetCommand
        {
            get { return _resetCommand; }
        }

        protected virtual double Step
        {
            get { return DefaultStep; }
        }

        private double ActualStep
        {
            get
            {
                // Only Control alone counts: with Control plus Shift, the modifiers do not equal
                // Control and the normal step is used. With the default 0.1, Control gives 0.5.
                if (Keyboard.Modifiers != ModifierKeys.Control)
                {
                    return Step;
                }
                return Step * BigStepModifier;
            }
        }

        private void ZMinusCommandImpl()
        {
            ApplyZMovement(-ActualStep);
            RaiseValueChanged();
        }

        private void ZPlusCommandImpl()
        {
            ApplyZMovement(ActualStep);
            RaiseValueChanged();
        }

        private void YMinusCommandImpl()
        {
            ApplyYMovement(-ActualStep);
            RaiseValueChanged();
        }

        private void YPlusCommandImpl()
        {
            ApplyYMovement(ActualStep);
            RaiseValueChanged();
        }

        private void XMinusCommandImpl()
        {
            ApplyXMovement(-ActualStep);
            RaiseValueChanged();
        }

        private void XPlusCommandImpl()
        {
            ApplyXMovement(ActualStep);
            RaiseValueChanged();
        }

        private void ResetCommandImpl()
        {
            Reset();
            RaiseValueChanged();
        }

        /// <summary>
        /// Every command ends here, so Coords listeners are told before ValueChanged listeners run.
        /// </summary>
        private void RaiseValueChanged()
        {
            OnPropertyChanged("Coords");
            if (ValueChanged != null)
            {
                ValueChanged(this, new EventArgs());
            }
        }

        internal XyzControlViewModelBase()
        {
            _xPlusCommand = new SimpleCommand(XPlusCommandImpl, null);
            _xMinusCommand = new SimpleCommand(XMinusCommandImpl, null);
            _yPlusCommand = new SimpleCommand(YPlusCommandImpl, null);
            _yMinusCommand = new SimpleCommand(YMinusCommandImpl, null);
            _zPlusCommand = new SimpleCommand(ZPlusCommandImpl, null);
            _zMinusCommand = new SimpleCommand(ZMinusCommandImpl, null);
            _resetCommand = new SimpleCommand(ResetCommandImpl, null);
        }

        public string Coords
        {
            get
            {
                // Invariant culture with up to two decimals, so (1.234, -0.5, 2) shows as "1.23
                // -0.5 2" whatever the user's locale.
                return string.Format(CultureInfo.InvariantCulture, "{0:0.##} {1:0.##} {2:0.##}",
                    RawCoords.X, RawCoords.Y, RawCoords.Z);
            }
        }

        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
