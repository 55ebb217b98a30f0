/*
 * Provides an attached bool property that, once set true on a UI element, lets a left-button drag
 * over that element move the window containing it. The change callback adds or removes one static
 * mouse-move handler. That handler walks up the visual tree to the nearest Window and calls
 * DragMove on it. WPF runs the callback only when the value actually changes, so the same handler
 * is not attached twice.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Melvemex.ALU.ALULExceptionHandlingSystem.ExceptionHandling;

namespace Melvemex.ErrataGarden.Utilities
{
  public class BehaviorHelper
  {
    public static readonly DependencyProperty EnableDragProperty = DependencyProperty.RegisterAttached( "EnableDrag", typeof( bool ),
      typeof( BehaviorHelper ), new PropertyMetadata( false, EnableDragPropertyChangedCallback ) );

    public static bool GetEnableDrag( DependencyObject element )
    {
      return (bool)element.GetValue( EnableDragProperty );
    }

    public static void SetEnableDrag( DependencyObject element, bool value )
    {
      element.SetValue( EnableDragProperty, value );
    }

    private static void EnableDragPropertyChangedCallback( DependencyObject dependencyObject,
      DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs )
    {
      // Targets that are not a UIElement are ignored: the property is stored but no handler is
      // attached.
      var frameworkElement = dependencyObject as UIElement;
      if( frameworkElement == null ) return;

      if( !( dependencyPropertyChangedEventArgs.NewValue is bool ) ) return;
      if( (bool)dependencyPropertyChangedEventArgs.NewValue )
        frameworkElement.MouseMove += FrameworkElementOnMouseMove;
      else
        frameworkElement.MouseMove -= FrameworkElementOnMouseMove;
    }

    private static void FrameworkElementOnMouseMove( object sender, MouseEventArgs mouseEventArgs )
    {
      var element = sender as UIElement;
      if( element == null ) return;

      // DragMove may only run while the left button is down, so other mouse moves are skipped.
      if( mouseEventArgs.LeftButton != MouseButtonState.Pressed ) return;

      DependencyObject dependencyObject = element;
      var treeBound = 0;
      // Climbs one parent per pass; if the walk reaches a null parent (no Window above the
      // element), the next pass throws the unexpected-condition exception.
      while( !( dependencyObject is Window ) )
      {
        dependencyObject = VisualTreeHelper.GetParent( dependencyObject ??
                                                       throw StabiException.UnexpectedCondition(
                                                         ALCS.ApiName.VisualTreeHelper_GetParent_DependencyObject ) );
        treeBound++;
        // Caps the walk at 1000 levels; hitting the cap returns without moving anything.
        if( treeBound == 1000 ) return; // This should not happen! The window should always be x times a tree bound away
      }

      var window = dependencyObject as Window;
      window.DragMove();
    }
  }
}
