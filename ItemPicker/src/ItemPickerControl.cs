/*
 * A templated control that switches between an "Opened" and a "Thumbnailed" visual state and
 * raises ItemSelected when an item in its templated list box is picked. Pressing the left button
 * or entering with the mouse opens it and clears the list's selection, and leaving closes it.
 * OnApplyTemplate must run before these handlers, since they use the list box it finds. Picking an
 * item passes that string to listeners and closes the control.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace ItemPicker
{
	[TemplateVisualState(GroupName = "CommonStates", Name = "Thumbnailed")]
	[TemplatePart(Name = "PART_PredefinedItems", Type = typeof(ListBox))]
	[TemplateVisualState(GroupName = "CommonStates", Name = "Opened")]
	public class ItemPickerControl : Control
	{
		public ItemPickerControl()
		{
			this.DefaultStyleKey = typeof(ItemPickerControl);
			
			this.Initialize();
		}

		ListBox _predefinedItems = null;

		private void Initialize()
		{
			this.MouseLeftButtonDown += OnMouseLeftButtonDown;
			this.MouseLeave += OnMouseLeave;
			this.MouseEnter += OnMouseEnter;
		}

		/// <summary>
		/// Event that is fired when an item
		/// from the predefined list is picked
		/// </summary>
		public event EventHandler<StringEventArgs> ItemSelected;
		protected void OnItemSelected(StringEventArgs e)
		{
			if (this.ItemSelected != null)
			{
				this.ItemSelected(this, e);
			}
		}

		public override void OnApplyTemplate()
		{
			this._predefinedItems = this.GetTemplateChild("PART_PredefinedItems") as ListBox;
			if (this._predefinedItems == null)
			{
				throw new NullReferenceException("Could not find templated PART: PART_PredefinedItems");
			}

			this._predefinedItems.SelectionChanged += OnPredefinedItemsSelectionChanged;
			base.OnApplyTemplate();
		}

		#region Event Handlers

		void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			Show();
		}

		private void Show()
		{
			VisualStateManager.GoToState(this, "Opened", true);
			// Clearing the selection lets the same item be picked again, because SelectionChanged
			// fires only when the selection changes.
			_predefinedItems.SelectedIndex = -1;
			_predefinedItems.SelectedItem = null;
		}

		private void Hide()
		{
			VisualStateManager.GoToState(this, "Thumbnailed", true);
		}

		void OnMouseEnter(object sender, MouseEventArgs e)
		{
			Show();
		}

		void OnMouseLeave(object sender, MouseEventArgs e)
		{
			Hide();
		}

		void OnPredefinedItemsSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The reset in Show also raises SelectionChanged with a null item, and this check
			// keeps that reset from firing ItemSelected.
			if (this._predefinedItems.SelectedItem != null)
			{
				// The cast throws InvalidCastException if the list holds items that aren't
				// strings.
				string item = (string)this._predefinedItems.SelectedItem;
				StringEventArgs selectedEventArgs = new StringEventArgs(item);
				this.OnItemSelected(selectedEventArgs);
				
				Hide();
			}
		}

		#endregion
	}
}
