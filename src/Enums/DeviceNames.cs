/*
 * Enumerates named device kinds.
 */
namespace SyneZo.Remote.Enums
{
	public enum DeviceNames
	{
		/// <summary>
		/// Value zero, so an unset DeviceNames field reads as Unknown.
		/// </summary>
		Unknown,
		Debug,
		EEM07_M05_PCB_ICT,
		EEM07_M05_PCB_FCT,
		EEM07_M05_CO,
		EEM07_M05_Impedance,
		EEM07_M05_Official,
		EEM16_M03_FCT
	}
}
