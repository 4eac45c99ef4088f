/*
 * Drives the navigator window. Given a scene viewport, it builds view models for the scene's
 * lights and camera, sets the shared nudge step from the camera, and exposes window commands and
 * three panel flags. Without a scene, only the process list, About and window commands are built,
 * and the process list stays shown. The panel setters call one another to keep About, the process
 * list and the navigator mutually exclusive.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using Dalrovio.Core;
using Dalrovio.UI.Main;
using Dalrovio.UI.NavigationElements;

namespace Dalrovio.UI
{
    internal class NavigationViewModel : ViewModel
    {
        private readonly Viewport3D _scene;
        private IList<Light> _lights;
        private readonly CameraViewModel _cameraViewModel;
        private readonly ProcessListViewModel _selectProcessListViewModel;
        private readonly AboutViewModel _aboutViewModel;
        /// <summary>
        /// An ObservableCollection, so lights added later, when the scene loads, raise change
        /// notifications.
        /// </summary>
        private readonly IList<LightViewModel> _lightViewModels = new ObservableCollection<LightViewModel>();
        private WindowState _windowState;
        private bool _isShowingAbout;
        private bool _isShowingNavigator;
        private bool _isTrackingProcess;
        /// <summary>
        /// Starts true so that a navigator without a scene opens on the process list.
        /// </summary>
        private bool _isShowingProcessList = true;

        public Viewport3D Scene
        {
            get { return _scene; }
        }

        public IList<LightViewModel> LightViewModels
        {
            get { return _lightViewModels; }
        }

        public NavigationViewModel(Viewport3D scene)
        {
            if (scene != null)
            {
                _scene = scene;
                // Lights are looked for in the visual tree. They are gathered now if the viewport
                // is loaded, otherwise once its Loaded event fires.
                if (_scene.IsLoaded)
                {
                    AddLights();
                }
                else
                {
                    _scene.Loaded += SceneLoaded;
                }
                _cameraViewModel = new CameraViewModel((ProjectionCamera)scene.Camera);
                // Setting this from its default of false also turns the process list off, through
                // the chain of setters.
                IsShowingNavigator = true;
                IsTrackingProcess = true;
                XyzControlViewModelBase.DefaultStep = CalculateEfficientStep();
            }
            _selectProcessListViewModel = new ProcessListViewModel();
            _aboutViewModel = new AboutViewModel();
            CloseCommand = new SimpleCommand<NavigationWindow>(CloseCommandImpl, null);
            MinimizeCommand = new SimpleCommand(MinimizeCommandImpl, null);
            CleanUpCommand = new SimpleCommand(CleanUpCommandImpl, null);
        }

        private double CalculateEfficientStep()
        {
            var camera = (ProjectionCamera)Scene.Camera;
            // Uses only the camera's Z: Z = 50 gives 2.5, while Z = 0 or below gives 1 / 20 =
            // 0.05.
            return Math.Max(camera.Position.Z, 1) / 20;
        }

        private void CleanUpCommandImpl()
        {
            // Light view models clean up first, so indicator-bearing ones remove their spheres.
            // The camera's rotation, position and direction are then reset in that order; with no
            // scene, there is no camera view model to reset.
            foreach (LightViewModel lightViewModel in _lightViewModels)
            {
                lightViewModel.Cleanup();
            }
            if (CameraViewModel != null)
            {
                CameraViewModel.CameraRotationViewModel.ResetCommand.Execute(null);
                CameraViewModel.CameraPositionViewModel.ResetCommand.Execute(null);
                CameraViewModel.CameraDirectionViewModel.ResetCommand.Execute(null);
            }
        }

        private void MinimizeCommandImpl()
        {
            WindowState = WindowState.Minimized;
        }

        private void CloseCommandImpl(NavigationWindow window)
        {
            window.CloseWindow();
        }

        private void SceneLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first means a later Loaded, which WPF raises again when the viewport
            // re-enters the tree, does not add the lights twice.
            _scene.Loaded -= SceneLoaded;
            AddLights();
        }

        private void AddLights()
        {
            // Each Light in the scene's visual tree is matched to a view model by type. Lights of
            // other types get none, and ambient lights are built without the viewport.
            _lights = NavigatorHelpers.FindVisualChildren<Light>(_scene, null).ToList();
            foreach (Light light in _lights)
            {
                if (light is SpotLight)
                {
                    _lightViewModels.Add(new SpotLightViewModel((SpotLight)light, _scene));
                }
                else if (light is PointLight)
                {
                    _lightViewModels.Add(new PointLightViewModel((PointLight)light, _scene));
                }
                else if (light is AmbientLight)
                {
                    _lightViewModels.Add(new AmbientLightViewModel((AmbientLight)light));
                }
                else if (light is DirectionalLight)
                {
                    _lightViewModels.Add(new DirectionalLightViewModel((DirectionalLight)light, _scene));
                }
            }
        }

        public CameraViewModel CameraViewModel
        {
            get { return _cameraViewModel; }
        }

        public ProcessListViewModel SelectProcessListViewModel
        {
            get { return _selectProcessListViewModel; }
        }

        public AboutViewModel AboutViewModel
        {
            get { return _aboutViewModel; }
        }

        public WindowState WindowState
        {
            get { return _windowState; }
            set
            {
                _windowState = value;
                // MinimizeCommand acts only through this notification; the view model holds no
                // window reference for it.
                OnPropertyChanged("WindowState");
            }
        }

        public ICommand CloseCommand { get; set; }

        public ICommand MinimizeCommand { get; set; }

        public ICommand CleanUpCommand { get; set; }

        public bool IsShowingAbout
        {
            get { return _isShowingAbout; }
            set
            {
                // The equality checks in these three setters end the chain of mutual updates;
                // without them, the setters would recurse.
                if (_isShowingAbout == value)
                {
                    return;
                }
                _isShowingAbout = value;
                OnPropertyChanged("IsShowingAbout");
                if (value)
                {
                    IsShowingNavigator = false;
                    IsShowingProcessList = false;
                    return;
                }
                // Closing About returns to the navigator while a process is tracked, and to the
                // process list otherwise.
                IsShowingNavigator = IsTrackingProcess;
                IsShowingProcessList = !IsTrackingProcess;
            }
        }

        public bool IsShowingProcessList
        {
            get { return _isShowingProcessList; }
            set
            {
                if (_isShowingProcessList == value)
                {
                    return;
                }
                _isShowingProcessList = value;
                OnPropertyChanged("IsShowingProcessList");
                if (value)
                {
                    IsShowingAbout = false;
                }
                // Turning the list on turns About off and then sets the navigator to false.
                // Turning it off shows the navigator unless About is on.
                IsShowingNavigator = !IsShowingAbout && !value;
            }
        }

        public bool IsShowingNavigator
        {
            get { return _isShowingNavigator; }
            set
            {
                if (_isShowingNavigator == value)
                {
                    return;
                }
                _isShowingNavigator = value;
                OnPropertyChanged("IsShowingNavigator");
                if (value)
                {
                    IsShowingAbout = false;
                }
                IsShowingProcessList = !IsShowingAbout && !value;
            }
        }

        public bool IsTrackingProcess
        {
            get { return _isTrackingProcess; }
            set
            {
                // There is no equality check, so this notifies on every set. It changes no panel
                // by itself, only which panel closing About returns to.
                _isTrackingProcess = value;
                OnPropertyChanged("IsTrackingProcess");
            }
        }
    }
}
