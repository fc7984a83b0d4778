namespace MAX34450_60_61_EV_Kit_Software
{
    /// <summary>
    /// PMBus command codes of the registers OfflineDevice stores (the codes of the register list).
    /// </summary>
    enum PMBusCmdCode
    {
        PAGE = 0x00,
        ON_OFF_CONFIG = 0x02,
        VOUT_MARGIN_HIGH = 0x25,
        VOUT_MARGIN_LOW = 0x26,
        VOUT_SCALE_MONITOR = 0x2A,
        IOUT_CAL_GAIN = 0x38,
        VOUT_OV_FAULT_LIMIT = 0x40,
        VOUT_OV_WARN_LIMIT = 0x42,
        VOUT_UV_WARN_LIMIT = 0x43,
        VOUT_UV_FAULT_LIMIT = 0x44,
        IOUT_OC_WARN_LIMIT = 0x46,
        IOUT_OC_FAULT_LIMIT = 0x4A,
        OT_FAULT_LIMIT = 0x4F,
        OT_WARN_LIMIT = 0x51,
        POWER_GOOD_ON = 0x5E,
        POWER_GOOD_OFF = 0x5F,
        TON_DELAY = 0x60,
        TON_MAX_FAULT_LIMIT = 0x62,
        TOFF_DELAY = 0x64,
        MFR_LOCATION = 0x9C,
        MFR_DATE = 0x9D,
        MFR_SERIAL = 0x9E,
        MFR_MODE = 0xD1,
        MFR_PSEN_CONFIG = 0xD2,
        MFR_SEQ_TIMESLOT = 0xD3,
        MFR_NV_LOG_CONFIG = 0xD8,
        MFR_FAULT_RESPONSE = 0xD9,
        MFR_FAULT_RETRY = 0xDA,
        MFR_PG_DELAY = 0xDB,
        MFR_MARGIN_CONFIG = 0xDF,
        MFR_CHANNEL_NOMINAL = 0xEA,
        MFR_TEMP_SENSOR_CONFIG = 0xF0,
        MFR_GPO_CONFIG = 0xFB,
        MFR_WATCHDOG_CONFIG = 0xFD
    }

    /// <summary>
    /// Command codes and page numbers used by the Monitoring tab. The codes equal the
    /// PMBusCmdCode of the same register, so the offline store finds them.
    /// </summary>
    enum MAX34450
    {
        PAGE = 0x00,
        IOUT_CAL_GAIN = 0x38,
        IOUT_OC_WARN_LIMIT = 0x46,
        IOUT_OC_FAULT_LIMIT = 0x4A,
        OT_FAULT_LIMIT = 0x4F,
        OT_WARN_LIMIT = 0x51,
        IOUT_OC_FAULT_RESPONSE = 0xD9,
        MFR_PG_DELAY = 0xDB,
        TSENSOR_CONFIG = 0xF0,
        MFR_WATCHDOG_CONFIG = 0xFD,

        // Pages
        CURRENT_SENSOR = 12,
        TEMP_SENSOR_BASEX = 13,
        TEMP_SENSOR_BASE = 17,
        SETTINGS = 0xFF
    }

    /// <summary>
    /// dgv_MonCurrent: row of the sensor, columns of the limits.
    /// </summary>
    enum MON_CURRENT
    {
        SR = 0,
        OC_WARN = 3,
        OC_FAULT = 4
    }

    /// <summary>
    /// dgv_MonTemp limit columns.
    /// </summary>
    enum MON_TEMP
    {
        OT_WARN = 2,
        OT_FAULT = 3
    }
}
