/*
 * A serializable class with only an empty constructor and no state.
 */
using VALVAFEN.ModelView;
using System;

namespace HomeACSelector.ACSystem
{
	[Serializable]
	public class ACUnit
	{
		public ACUnit()
		{
		}
	}
}
