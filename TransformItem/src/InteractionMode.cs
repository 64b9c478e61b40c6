/*
 * Lists the drag states a transformable control can be in.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TransformItem
{
	enum InteractionMode
	{
		None,
		Translating,
		Rotating
	}
}
