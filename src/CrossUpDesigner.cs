/*
 * Declares three enums with no logic: SOCD modes, the functions a button can take, and input
 * priority modes.
 */
using System.Windows.Forms;
using CrossUpDesigner.Properties;

namespace CrossUpDesigner
{
    public enum SOCDKind_t
    {
        /// <summary>
        /// Members number from zero in declaration order, so this is the default value.
        /// </summary>
        SOCD_HITBOX,
        SOCD_FIP,
        SOCD_SIP,
        SOCD_NATURAL
    }

    public enum btnFunctions_t
    {
        /// <summary>
        /// Values are implicit and follow declaration order, so inserting or reordering members
        /// shifts every later number.
        /// </summary>
        PRESS_DPUP,
        PRESS_DPDN,
        PRESS_DPRT,
        PRESS_DPLF,

        PRESS_LSUP,
        PRESS_LSDN,
        PRESS_LSRT,
        PRESS_LSLF,

        PRESS_RSUP,
        PRESS_RSDN,
        PRESS_RSRT,
        PRESS_RSLF,

        PRESS_P1,
        PRESS_P2,
        PRESS_P3,
        PRESS_P4,

        PRESS_K1,
        PRESS_K2,
        PRESS_K3,
        PRESS_K4,

        PRESS_L3, PRESS_R3,

        PRESS_TP,

        PRESS_OPTIONS,
        PRESS_HOME,
        PRESS_SHARE,

        PRESS_TILT,
        PRESS_TILT2,

        PRESS_TEKKENRESET,
        PRESS_SMASHRESET,
        PRESS_SMASHENDVS,
        PRESS_UMVC3RESET,

        /// <summary>
        /// With thirty-two members before it, this has value 32.
        /// </summary>
        DISABLED
    }

    public enum inputPriority_t
    {
        PRIORITY_HYBRID,
        PRIORITY_DPAD,
        PRIORITY_LS
    }

}
