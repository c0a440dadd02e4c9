/*
 * Declares a type with only an empty constructor.
 */
namespace MediaTalk
{
	class VolumeControl
	{
		
		public VolumeControl()
		{



		}

	}
}
