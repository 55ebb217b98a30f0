/*
 * Gathers every UserControlMultipleItems nested inside a container and treats them as one editing
 * unit. It hands each of them the same edited objects, reports a change when any of them has one,
 * and applies all of their changes together. It relays each control's ValueChanged to its own
 * subscribers, and any exception they throw goes to Interaction.ExceptionHandler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DorriZo.UserControlElement
{
  public class ModificationUnit
  {
    private ContainerControl container;
    private List<UserControlMultipleItems> userControls;
    private EventHandler valueChanged;

    /// <summary>
    /// The list is built once, on first read, by walking the container. Controls added to the
    /// container later are never picked up.
    /// </summary>
    public List<UserControlMultipleItems> LstUserControlMultipleItems
    {
      get
      {
        if (this.userControls == null)
        {
          this.userControls = new List<UserControlMultipleItems>();
          this.CollectUserControls(this.userControls, this.container);
        }
        return this.userControls;
      }
    }

    public ModificationUnit(ContainerControl container)
    {
      this.container = container;
      // The container must be stored before this line, because reading the list walks it.
      // Subscribing here means every collected control feeds ValueChanged from construction on.
      LstUserControlMultipleItems.ForEach(new Action<UserControlMultipleItems>(this.SubscribeToValueChanged));
    }

    /// <summary>
    /// A matching control is added and its own children are not searched, so a match nested inside
    /// another match is skipped. Any other control is searched only when HasChildren is true.
    /// </summary>
    private void CollectUserControls(List<UserControlMultipleItems> userControls, Control container)
    {
      foreach (Control control in container.Controls)
      {
        if (control is UserControlMultipleItems)
          userControls.Add(control as UserControlMultipleItems);
        else if (control.HasChildren)
          this.CollectUserControls(userControls, control);
      }
    }

    public IEnumerable<object> EditedObjects
    {
      // Every collected control receives the same sequence.
      set => this.LstUserControlMultipleItems.ForEach((Action<UserControlMultipleItems>) (x => x.EditedObjects = value));
    }

    /// <summary>
    /// This is true as soon as any one control reports a change, and false when no controls were
    /// found.
    /// </summary>
    public bool HasChanged => this.LstUserControlMultipleItems.Exists((Predicate<UserControlMultipleItems>) (x => x.HasChanged));

    public void ApplyChanges() => this.LstUserControlMultipleItems.ForEach((Action<UserControlMultipleItems>) (x => x.ApplyChanges()));

    public event EventHandler ValueChanged
    {
      add => this.valueChanged += new EventHandler(value);
      remove => this.valueChanged -= new EventHandler(value);
    }

    /// <summary>
    /// A subscriber's exception is handed to the handler here instead of reaching the control that
    /// raised the event.
    /// </summary>
    private void userControl_ValueChanged(object sender, EventArgs e)
    {
      try
      {
        this.OnValueChanged(sender, e);
      }
      catch (Exception ex)
      {
        Interaction.ExceptionHandler.Handle(ex);
      }
    }

    protected virtual void OnValueChanged(
      object sender,
      EventArgs e)
    {
      if (this.valueChanged == null)
        return;
      this.valueChanged(sender, e);
    }

    private void SubscribeToValueChanged(
      UserControlMultipleItems userControl)
    {
      userControl.ValueChanged += new EventHandler(this.userControl_ValueChanged);
    }
  }
}
