/*
 * Lists measurement states, whose implicit values run 0 through 8 in declaration order, so
 * reordering changes them.
 */
using Microsoft.Win32.SafeHandles;

namespace ME4RLib
{
	public enum ME_MeasStateType
	{
		ME_READY_FOR_INIT_STATE,
		ME_READY_FOR_START_STATE,
		ME_SETTLING_STATE,
		ME_READY_FOR_PRE_ARM_STATE,
		ME_READY_FOR_ARM_STATE,
		ME_ACQUIRING_PRE_TRIGGER_STATE,
		ME_READY_FOR_TRIGGER_STATE,
		ME_PROCESSING_DATA_STATE,
		ME_TRANSITION_STATE
	}
}
