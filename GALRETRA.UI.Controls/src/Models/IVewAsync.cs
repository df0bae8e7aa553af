/*
 * Contract for views that raise ViewCompleted, a parameterless Action event.
 */
using System;

namespace GALRETRA.UI.Controls.Models
{
    public interface IVewAsync
    {
        event Action ViewCompleted;
    }
}
