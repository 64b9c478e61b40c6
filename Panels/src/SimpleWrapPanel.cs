/*
 * Places children left to right and starts a new line when the next child would overflow the
 * width. MeasureOverride works out the needed size from the children's measured sizes, and
 * ArrangeOverride repeats the same wrapping to position them.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Panels
{
	public class SimpleWrapPanel : Panel
    {
        public SimpleWrapPanel()
        { 
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            Size constraint = new Size();

            // An explicitly set Width or Height takes precedence over the space offered by the
            // parent; NaN means unset.
            constraint.Width = double.IsNaN(Width) ? availableSize.Width : Width;
            constraint.Height = double.IsNaN(Height) ? availableSize.Height : Height;

            Size panelDesiredSize = new Size();
            Size lineSize = new Size();
					
		    foreach (UIElement element in Children) 
            {
    			element.Measure(constraint);
 				Size elementDesiredSize = element.DesiredSize;

                // With unlimited width nothing wraps, so all children form one line: widths add up
                // and the height is the tallest child.
                if (double.IsInfinity(constraint.Width ))
                { 
                    panelDesiredSize.Width += elementDesiredSize.Width;
   					panelDesiredSize.Height = Math.Max(panelDesiredSize.Height, elementDesiredSize.Height);
				}
                else 
                {
                    // For example, with width 200 and children 80, 80, 80: the first line reaches
                    // 160, the third child starts a new line, and the result is 160 wide with the
                    // two line heights summed.
                    if (lineSize.Width + elementDesiredSize.Width <= constraint.Width)
                    { 
					    lineSize.Width += elementDesiredSize.Width;
					    lineSize.Height = Math.Max(lineSize.Height, elementDesiredSize.Height);
                    }
                    else 
                    { 
					    panelDesiredSize.Width = Math.Max(panelDesiredSize.Width, lineSize.Width);
					    panelDesiredSize.Height += lineSize.Height;
					    lineSize.Width = elementDesiredSize.Width;
					    lineSize.Height = elementDesiredSize.Height;
					}
				}
			}

            // Commits the last open line, which the loop never closes itself.
            panelDesiredSize.Width = Math.Max(panelDesiredSize.Width, lineSize.Width);
            panelDesiredSize.Height += lineSize.Height;

            return panelDesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double rowHeight = 0;
            Point nextPosition = new Point(0, 0);
					
		    foreach (UIElement element in Children) 
            { 
				Size elementSize = element.DesiredSize;

				// Wraps using the final width rather than the measured constraint. A child too
				// wide for even an empty row is still placed at X = 0 on its own row.
				if((nextPosition.X + elementSize.Width) > finalSize.Width)
                {
					nextPosition.X = 0;
					nextPosition.Y += rowHeight;
					rowHeight = 0;
                }

				element.Arrange(new Rect(nextPosition.X, nextPosition.Y, elementSize.Width, elementSize.Height));
				nextPosition.X += elementSize.Width;
				rowHeight = Math.Max(elementSize.Height, rowHeight);
			}

			return finalSize;
        }
	}	
}
