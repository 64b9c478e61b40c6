/*
 * Lets the user drag and turn its content with the mouse by changing two transforms taken from its
 * template. A press on the template's translate or rotate panel records the pointer, captures the
 * mouse and picks a mode. Each later move shifts the translation or turns the rotation by the
 * change since the last move, and releasing the button ends the drag. The pivot is reset to the
 * control's middle on every resize.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace TransformItem
{
	public class TransformItemControl:ContentControl
	{
		public TransformItemControl()
		{
			this.DefaultStyleKey = typeof(TransformItemControl);

			SizeChanged += OnControlSizeChanged;
			this.MouseEnter += OnControlMouseEnter;
			this.MouseLeave += OnControlMouseLeave;
			this.MouseMove += OnControlMouseMove;
			this.MouseLeftButtonUp += OnControlMouseLeftButtonUp;
		}

		/// <summary>
		/// Both stay null until OnApplyTemplate finds them, so the mouse code assumes the template
		/// is applied.
		/// </summary>
		RotateTransform _rotation = null;
		TranslateTransform _translation = null;

		/// <summary>
		/// The pivot is in absolute pixels, so it must be recomputed after each resize.
		/// </summary>
		private void SetRotationCenter()
		{
			if(_rotation != null)
			{
				_rotation.CenterX = this.ActualWidth / 2;
				_rotation.CenterY = this.ActualHeight / 2;
			}
		}

		private void Rotate(RotateTransform rotate, double deltaAngle)
		{
			rotate.Angle += deltaAngle;
		}

		private void Translate(TranslateTransform translate, double deltaX, double deltaY)
		{
			translate.X += deltaX;
			translate.Y += deltaY;
		}

		/// <summary>
		/// All four parts are required; a missing one throws rather than leaving a null field for
		/// the mouse handlers.
		/// </summary>
		public override void OnApplyTemplate()
		{
			var rotateControls = this.GetTemplateChild("PART_RotateControls") as Panel;
			if(rotateControls == null)
			{
				throw new NullReferenceException("Could not find templated PART: PART_RotateControls");
			}
			rotateControls.MouseLeftButtonDown += OnRotateControlsMouseLeftButtonDown;

			var translateControls = this.GetTemplateChild("PART_TranslateControls") as Panel;
			if(translateControls == null)
			{
				throw new NullReferenceException("Could not find templated PART: PART_TranslateControls");
			}
			translateControls.MouseLeftButtonDown += OnTranslateControlsMouseLeftButtonDown;

			_translation = this.GetTemplateChild("PART_Translation") as TranslateTransform;
			if(_translation == null)
			{
				throw new NullReferenceException("Could not find templated PART: PART_Translation");
			}

			_rotation = this.GetTemplateChild("PART_Rotation") as RotateTransform;
			if(_rotation == null)
			{
				throw new NullReferenceException("Could not find templated PART: PART_Rotation");
			}
			SetRotationCenter();

			base.OnApplyTemplate();
		}

		InteractionMode _interactionMode = InteractionMode.None;
		/// <summary>
		/// Pointer position at the last press or move, relative to this control; each move measures
		/// its change from here.
		/// </summary>
		Point _previousPosition = new Point();

		/// <summary>
		/// Measures the angle swept around the item's centre, converting Atan2's radians to
		/// degrees. Example: centre (50,50), previous (100,50) gives 0, current (50,100) gives π/2,
		/// so 90 degrees, clockwise on screen since Y grows downward.
		/// </summary>
		private double GetDeltaAngle(Point currentPosition)
		{
			// Pointer positions are relative to the control, so the centre is shifted by the
			// translation.
			Point center = new Point(_translation.X + _rotation.CenterX, _translation.Y + _rotation.CenterY);
			Point previousVector = new Point(_previousPosition.X - center.X, _previousPosition.Y - center.Y);
			currentPosition.X -= center.X;
			currentPosition.Y -= center.Y;

			double previousAngle = Math.Atan2(previousVector.Y, previousVector.X);
			double currentAngle = Math.Atan2(currentPosition.Y, currentPosition.X);

			return (currentAngle - previousAngle) * 57.2957;
		}

		private void OnControlMouseMove(object sender, MouseEventArgs e)
		{
			if(_interactionMode != InteractionMode.None)
			{
				Point position = e.GetPosition(this);
				if(_interactionMode == InteractionMode.Translating)
				{
					// Example: moving from (10,10) to (15,7) adds 5 to X and subtracts 3 from Y.
					Translate(_translation, position.X - _previousPosition.X, position.Y - _previousPosition.Y);
				}
				else if(_interactionMode == InteractionMode.Rotating)
				{
					double deltaAngle = GetDeltaAngle(position);
					System.Diagnostics.Debug.WriteLine(deltaAngle);
					Rotate(_rotation, deltaAngle);
				}
				// Makes the next change step-by-step rather than measured from the press.
				_previousPosition = position;
			}
		}

		private void OnTranslateControlsMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			_previousPosition = e.GetPosition(this);
			// Capture keeps move and release events arriving if the pointer leaves the control
			// mid-drag.
			this.CaptureMouse();
			_interactionMode = InteractionMode.Translating;
		}

		private void OnRotateControlsMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			_previousPosition = e.GetPosition(this);
			this.CaptureMouse();
			_interactionMode = InteractionMode.Rotating;
		}

		private void OnControlMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Ends any drag and releases the capture taken on press.
			_interactionMode = InteractionMode.None;
			this.ReleaseMouseCapture();
		}

		private void OnControlSizeChanged(object sender, SizeChangedEventArgs e)
		{
			SetRotationCenter();
		}

		private void OnControlMouseLeave(object sender, MouseEventArgs e)
		{
		}

		private void OnControlMouseEnter(object sender, MouseEventArgs e)
		{
		}
	}
}
