using UnityEngine;

namespace Carousel
{
	/// <summary>
	/// Defines the basic properties for an object that can be moved in the <see cref="Scroller"/> system.
	/// </summary>
	public interface IMoveable
	{
		/// <summary>
		/// Gets the object's <see cref="Transform"/>.
		/// </summary>
		Transform ContainerTransform { get; }

		/// <summary>
		/// Moves the object to the specified absolute position.
		/// </summary>
		/// <param name="absolute">The absolute position to move to.</param>
		void MoveAbsolute(Vector3 absolute);
	}
}
