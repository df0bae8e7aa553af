using System.Windows.Controls;

namespace Transitionals
{
    /// <summary>
    /// Which of the content objects in a <see cref="TransitionPresenter"/> to use as a
    /// 'blank' object when either the old or new content object is <see langword="null"/>.
    /// </summary>
    public enum NullContentSupport
    {
        /// <summary>
        /// If either content object is null, no transition effect will be shown.
        /// </summary>
        None,

        /// <summary>
        /// If either content object is <see langword="null"/>, then the OldContent will
        /// be used in it's place.
        /// </summary>
        Old,

        /// <summary>
        /// If either content object is <see langword="null"/>, then the NewContent will
        /// be used in it's place.
        /// </summary>
        New,

        /// <summary>
        /// Both objects will be examined.  If either content object is <see langword="null"/>,
        /// other will be used in it's place with some sort of effect (most likely a fade).
        /// </summary>
        Both
    }
}
