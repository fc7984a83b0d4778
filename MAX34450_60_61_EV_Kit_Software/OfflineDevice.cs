/*
 * Holds one in-memory set of PMBus command values, grouped by command and, for most commands, by
 * page, so that settings can be written and read back as byte buffers. InitializeValues loads
 * defaults, with a device number choosing a few of them. SaveToOffline takes a command code and a
 * long value, truncates the value to the field's width and stores it in that command's field or
 * page slot. ReadOfflineData does the reverse and packs the stored value into a caller's byte
 * buffer, low byte first. The caller owns the current page: SaveToOffline takes it by reference,
 * so a PAGE write changes which slot later calls use.
 */
namespace MAX34450_60_61_EV_Kit_Software
{
    /// <summary>
    /// Every method reads and writes the same fields, so a value saved by SaveToOffline is the one
    /// ReadOfflineData returns later. Until InitializeValues runs, the fields hold only their
    /// declared initial values, and most arrays are all zero.
    /// </summary>
    public class OfflineDevice
    {

        /// <summary>
        /// Loads the default value of each stored PMBus command for the given device
        /// </summary>
        internal void InitializeValues(int device)
        {
            // Device 0 sets slot 12 of the three IOUT arrays and clears MFR_FAULT_RESPONSE slots 0
            // to 12, while slots 13 to 15 keep their current values. Any other device number
            // leaves the IOUT arrays alone, sets fault-response pages 0 to 3 to 0x4000 and clears
            // every page after that.
            if(device == 0)
            {
                // Slot 12 is the last index of the 13-element IOUT arrays. Slots 0 to 11 get no
                // default here and keep whatever they already hold, which is zero on a new
                // instance.
                IOUT_CAL_GAIN[12] = 20000;
                IOUT_OC_FAULT_LIMIT[12] = 1200;
                IOUT_OC_WARN_LIMIT[12] = 1000;
                MFR_FAULT_RESPONSE[12] = 0x0000;
                for (int i = 0; i < 12; i++)
                {
                    MFR_FAULT_RESPONSE[i] = 0x0000;
                }
            }
            else
            {
                // On this path, pages 0 to 3 share one non-zero fault response and all pages from
                // 4 up, through the array's full length of 16, are cleared.
                MFR_FAULT_RESPONSE[0] = 0x4000;
                MFR_FAULT_RESPONSE[1] = 0x4000;
                MFR_FAULT_RESPONSE[2] = 0x4000;
                MFR_FAULT_RESPONSE[3] = 0x4000;
                for (int i = 4; i < MFR_FAULT_RESPONSE.Length; i++)
                {
                    MFR_FAULT_RESPONSE[i] = 0x0000;
                }
            }
            // From here on, the defaults do not depend on the device number. Pages 0 to 3 of each
            // per-page array get a working value and pages 4 to 15 get a fill value.
            VOUT_MARGIN_HIGH[0] = 2500;
            VOUT_MARGIN_HIGH[1] = 2500;
            VOUT_MARGIN_HIGH[2] = 2500;
            VOUT_MARGIN_HIGH[3] = 2500;
            // Starting at 4 and running to Length means that changing the array size changes how
            // many pages are filled, while the four explicit assignments above stay fixed.
            for (int i = 4; i < VOUT_MARGIN_HIGH.Length; i++)
            {
                VOUT_MARGIN_HIGH[i] = 0x0000;
            }
            VOUT_MARGIN_LOW[0] = 1800;
            VOUT_MARGIN_LOW[1] = 1800;
            VOUT_MARGIN_LOW[2] = 1800;
            VOUT_MARGIN_LOW[3] = 1800;
            for (int i = 4; i < VOUT_MARGIN_LOW.Length; i++)
            {
                VOUT_MARGIN_LOW[i] = 0x0000;
            }
            // All four pages get the same scale value. The fill from page 4 up is 0x7fff instead
            // of 0.
            VOUT_SCALE_MONITOR[0] = 25853;
            VOUT_SCALE_MONITOR[1] = 25853;
            VOUT_SCALE_MONITOR[2] = 25853;
            VOUT_SCALE_MONITOR[3] = 25853;
            for (int i = 4; i < VOUT_SCALE_MONITOR.Length; i++)
            {
                // 0x7fff is the largest positive short, so these pages read back as bytes 0xFF in
                // I2Cdata[0] and 0x7F in I2Cdata[1].
                VOUT_SCALE_MONITOR[i] = 0x7fff;
            }
            // The over-voltage fault limit for pages 0 to 3 is set above the warn limit set next,
            // 2463 against 2400. Later pages get 0x7fff, the largest value a short can hold.
            VOUT_OV_FAULT_LIMIT[0] = 2463;
            VOUT_OV_FAULT_LIMIT[1] = 2463;
            VOUT_OV_FAULT_LIMIT[2] = 2463;
            VOUT_OV_FAULT_LIMIT[3] = 2463;
            for (int i = 4; i < VOUT_OV_FAULT_LIMIT.Length; i++)
            {
                VOUT_OV_FAULT_LIMIT[i] = 0x7fff;
            }
            VOUT_OV_WARN_LIMIT[0] = 2400;
            VOUT_OV_WARN_LIMIT[1] = 2400;
            VOUT_OV_WARN_LIMIT[2] = 2400;
            VOUT_OV_WARN_LIMIT[3] = 2400;
            for (int i = 4; i < VOUT_OV_WARN_LIMIT.Length; i++)
            {
                VOUT_OV_WARN_LIMIT[i] = 0x7fff;
            }
            // The under-voltage warn limit of 2100 is above the under-voltage fault limit of 1900.
            // Later pages are cleared to 0.
            VOUT_UV_WARN_LIMIT[0] = 2100;
            VOUT_UV_WARN_LIMIT[1] = 2100;
            VOUT_UV_WARN_LIMIT[2] = 2100;
            VOUT_UV_WARN_LIMIT[3] = 2100;
            for (int i = 4; i < VOUT_UV_WARN_LIMIT.Length; i++)
            {
                VOUT_UV_WARN_LIMIT[i] = 0x0000;
            }
            VOUT_UV_FAULT_LIMIT[0] = 1900;
            VOUT_UV_FAULT_LIMIT[1] = 1900;
            VOUT_UV_FAULT_LIMIT[2] = 1900;
            VOUT_UV_FAULT_LIMIT[3] = 1900;
            for (int i = 4; i < VOUT_UV_FAULT_LIMIT.Length; i++)
            {
                VOUT_UV_FAULT_LIMIT[i] = 0x0000;
            }
            // All five temperature slots share one fault limit and one warn limit. Slot i stands
            // for page 13+i, or page 17+i when the device is 2, as the save and read methods show.
            for (int i = 0; i < OT_FAULT_LIMIT.Length; i++)
            {
                OT_FAULT_LIMIT[i] = 4500;
            }
            for (int i = 0; i < OT_FAULT_LIMIT.Length; i++)
            {
                OT_WARN_LIMIT[i] = 3500;
            }
            // Power-good on (2100) is set above power-good off (2000) for pages 0 to 3. Pages from
            // 4 up get 0 for both.
            POWER_GOOD_ON[0] = 2100;
            POWER_GOOD_ON[1] = 2100;
            POWER_GOOD_ON[2] = 2100;
            POWER_GOOD_ON[3] = 2100;
            for (int i = 4; i < POWER_GOOD_ON.Length; i++)
            {
                POWER_GOOD_ON[i] = 0x0000;
            }
            POWER_GOOD_OFF[0] = 2000;
            POWER_GOOD_OFF[1] = 2000;
            POWER_GOOD_OFF[2] = 2000;
            POWER_GOOD_OFF[3] = 2000;
            for (int i = 4; i < POWER_GOOD_OFF.Length; i++)
            {
                POWER_GOOD_OFF[i] = 0x0000;
            }
            // Pages 0 to 3 share a turn-on delay of 2500 and a turn-on maximum fault limit of
            // 5000. Pages from 4 up get 0 for both.
            TON_DELAY[0] = 2500;
            TON_DELAY[1] = 2500;
            TON_DELAY[2] = 2500;
            TON_DELAY[3] = 2500;
            for (int i = 4; i < TON_DELAY.Length; i++)
            {
                TON_DELAY[i] = 0x0000;
            }
            TON_MAX_FAULT_LIMIT[0] = 5000;
            TON_MAX_FAULT_LIMIT[1] = 5000;
            TON_MAX_FAULT_LIMIT[2] = 5000;
            TON_MAX_FAULT_LIMIT[3] = 5000;
            for (int i = 4; i < TON_MAX_FAULT_LIMIT.Length; i++)
            {
                TON_MAX_FAULT_LIMIT[i] = 0x0000;
            }
            // Turn-off delays drop by 1500 per page: 4500, 3000, 1500, 0. Page 0 gets the longest
            // delay and page 3 gets none.
            TOFF_DELAY[0] = 4500;
            TOFF_DELAY[1] = 3000;
            TOFF_DELAY[2] = 1500;
            TOFF_DELAY[3] = 0;
            for (int i = 4; i < TOFF_DELAY.Length; i++)
            {
                TOFF_DELAY[i] = 0x0000;
            }
            // MFR_PSEN_CONFIG is a byte array, so each page holds one byte. Pages 0 to 3 get 0x40
            // and pages 4 to 15 get 0x01.
            MFR_PSEN_CONFIG[0] = 0x40;
            MFR_PSEN_CONFIG[1] = 0x40;
            MFR_PSEN_CONFIG[2] = 0x40;
            MFR_PSEN_CONFIG[3] = 0x40;
            for (int i = 4; i < MFR_PSEN_CONFIG.Length; i++)
            {
                MFR_PSEN_CONFIG[i] = 0x01;
            }
            // Pages 0 to 3 get timeslots 0 to 3 in order. Pages from 4 up get timeslot 0, the same
            // as page 0.
            MFR_SEQ_TIMESLOT[0] = 0;
            MFR_SEQ_TIMESLOT[1] = 1;
            MFR_SEQ_TIMESLOT[2] = 2;
            MFR_SEQ_TIMESLOT[3] = 3;
            for (int i = 4; i < MFR_SEQ_TIMESLOT.Length; i++)
            {
                MFR_SEQ_TIMESLOT[i] = 0x0000;
            }
            // Margin configuration is cleared on every page. MFR_CHANNEL_NOMINAL has no step in
            // this method and keeps its current contents.
            for (int i = 0; i < MFR_MARGIN_CONFIG.Length; i++)
            {
                MFR_MARGIN_CONFIG[i] = 0x0000;
            }
            // -32768 is short.MinValue, bit pattern 0x8000, so slots 0 and 1 read back as 0x00 and
            // 0x80. Slots 2 to 4 are cleared.
            MFR_TEMP_SENSOR_CONFIG[0] = -32768;
            MFR_TEMP_SENSOR_CONFIG[1] = -32768;
            for (int i = 2; i < MFR_TEMP_SENSOR_CONFIG.Length; i++)
            {
                MFR_TEMP_SENSOR_CONFIG[i] = 0x0000;
            }

        }


        /// <summary>
        /// Stores the data to the location for each page and pmbus command
        /// Returns a boolean for a page error
        /// </summary>
        internal bool SaveToOffline(int device,ref byte page, byte command, long data)
        {
            // pageError becomes true only when a paged command's index falls outside its array.
            // Commands with no case here and commands without pages leave it false, so a false
            // return does not prove the command code was recognized or stored.
            bool pageError = false;
            // Only the three temperature commands use index. They turn page into a slot of a
            // five-element array.
            int index = 0;
            switch (command)
            {
                // PAGE writes through the ref parameter, so the caller's variable changes and the
                // next paged command stores into the new slot. No range check is made at this
                // point. A page that is too large shows up only as a pageError on a later paged
                // command. The (byte) cast keeps the low 8 bits, so 0x10F becomes 0x0F.
                case (byte)PMBusCmdCode.PAGE:
                    page = (byte)data;
                    break;
                case (byte)PMBusCmdCode.ON_OFF_CONFIG:
                    // ON_OFF_CONFIG is one byte shared by all pages. Only the low 8 bits of data
                    // are kept.
                    ON_OFF_CONFIG = (byte)data;
                    break;
                case (byte)PMBusCmdCode.VOUT_MARGIN_HIGH:
                    // Pages 0 to 15 store into this 16-slot array. Page 16 or higher sets
                    // pageError and leaves every slot unchanged. The (short) cast keeps the low 16
                    // bits, so 0x12345 is stored as 0x2345 and 0xFFFF as -1.
                    if (page < VOUT_MARGIN_HIGH.Length && page >= 0)
                    {
                        VOUT_MARGIN_HIGH[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_MARGIN_LOW:
                    if (page < VOUT_MARGIN_LOW.Length && page >= 0)
                    {
                        VOUT_MARGIN_LOW[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_SCALE_MONITOR:
                    if (page < VOUT_SCALE_MONITOR.Length && page >= 0)
                    {
                        VOUT_SCALE_MONITOR[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                // The IOUT arrays have only 13 slots, so pages 0 to 12 are stored and page 13 and
                // up set pageError. This is narrower than the 16 pages the VOUT commands accept.
                case (byte)PMBusCmdCode.IOUT_CAL_GAIN:
                    if (page < IOUT_CAL_GAIN.Length && page >= 0)
                    {
                        IOUT_CAL_GAIN[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_OV_FAULT_LIMIT:
                    if (page < VOUT_OV_FAULT_LIMIT.Length && page >= 0)
                    {
                        VOUT_OV_FAULT_LIMIT[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_OV_WARN_LIMIT:
                    if (page < VOUT_OV_WARN_LIMIT.Length && page >= 0)
                    {
                        VOUT_OV_WARN_LIMIT[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_UV_WARN_LIMIT:
                    if (page < VOUT_UV_WARN_LIMIT.Length && page >= 0)
                    {
                        VOUT_UV_WARN_LIMIT[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_UV_FAULT_LIMIT:
                    if (page < VOUT_UV_FAULT_LIMIT.Length && page >= 0)
                    {
                        VOUT_UV_FAULT_LIMIT[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.IOUT_OC_WARN_LIMIT:
                    if (page < IOUT_OC_WARN_LIMIT.Length && page >= 0)
                    {
                        IOUT_OC_WARN_LIMIT[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.IOUT_OC_FAULT_LIMIT:
                    if (page < IOUT_OC_FAULT_LIMIT.Length && page >= 0)
                    {
                        IOUT_OC_FAULT_LIMIT[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.OT_FAULT_LIMIT:
                    // Device 2 maps pages 17 to 21 onto temperature slots 0 to 4, and every other
                    // device maps pages 13 to 17. For example, page 18 gives index 1 on device 2
                    // but index 5 on device 0, which fails the bound and sets pageError. A page
                    // below the base gives a negative index, which index >= 0 rejects.
                    if(device == 2)
                    {
                        index = page - 17;
                    }
                    else
                    {
                        index = page - 13;
                    }
                    if (index < OT_FAULT_LIMIT.Length && index >= 0)
                    {
                        OT_FAULT_LIMIT[index] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.OT_WARN_LIMIT:
                    // The same page-to-slot mapping as OT_FAULT_LIMIT, so a fault limit and a warn
                    // limit saved on the same page land in the same slot.
                    if (device == 2)
                    {
                        index = page - 17;
                    }
                    else
                    {
                        index = page - 13;
                    }
                    if (index < OT_WARN_LIMIT.Length && index >= 0)
                    {
                        OT_WARN_LIMIT[index] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.POWER_GOOD_ON:
                    if (page < POWER_GOOD_ON.Length && page >= 0)
                    {
                        POWER_GOOD_ON[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.POWER_GOOD_OFF:
                    if (page < POWER_GOOD_OFF.Length && page >= 0)
                    {
                        POWER_GOOD_OFF[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.TON_DELAY:
                    if (page < TON_DELAY.Length && page >= 0)
                    {
                        TON_DELAY[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.TON_MAX_FAULT_LIMIT:
                    if (page < TON_MAX_FAULT_LIMIT.Length && page >= 0)
                    {
                        TON_MAX_FAULT_LIMIT[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.TOFF_DELAY:
                    if (page < TOFF_DELAY.Length && page >= 0)
                    {
                        TOFF_DELAY[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_LOCATION:
                    // MFR_LOCATION, MFR_DATE and MFR_SERIAL keep the whole long with no cast, so
                    // all eight bytes reach ReadOfflineData unchanged.
                    MFR_LOCATION = data;
                    break;
                case (byte)PMBusCmdCode.MFR_DATE:
                    MFR_DATE = data;
                    break;
                case (byte)PMBusCmdCode.MFR_SERIAL:
                    MFR_SERIAL = data;
                    break;
                case (byte)PMBusCmdCode.MFR_MODE:
                    // MFR_MODE and the other single-word settings below are shared across pages,
                    // ignore the current page and keep only the low 16 bits of data.
                    MFR_MODE = (short)data;
                    break;
                case (byte)PMBusCmdCode.MFR_PSEN_CONFIG:
                    if (page < MFR_PSEN_CONFIG.Length && page >= 0)
                    {
                        // MFR_PSEN_CONFIG and MFR_SEQ_TIMESLOT are byte arrays, so only the low 8
                        // bits are stored. 0x140 is saved as 0x40.
                        MFR_PSEN_CONFIG[page] = (byte)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_SEQ_TIMESLOT:
                    if (page < MFR_SEQ_TIMESLOT.Length && page >= 0)
                    {
                        MFR_SEQ_TIMESLOT[page] = (byte)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_NV_LOG_CONFIG:
                    MFR_NV_LOG_CONFIG = (short)data;
                    break;
                case (byte)PMBusCmdCode.MFR_FAULT_RESPONSE:
                    // Fault responses are stored per page, with pages 0 to 15 accepted whatever
                    // the device number, even though InitializeValues gives them different
                    // defaults by device.
                    if (page < MFR_FAULT_RESPONSE.Length && page >= 0)
                    {
                        MFR_FAULT_RESPONSE[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_FAULT_RETRY:
                    MFR_FAULT_RETRY = (short)data;
                    break;
                case (byte)PMBusCmdCode.MFR_PG_DELAY:
                    MFR_PG_DELAY = (short)data;
                    break;
                case (byte)PMBusCmdCode.MFR_MARGIN_CONFIG:
                    if (page < MFR_MARGIN_CONFIG.Length && page >= 0)
                    {
                        MFR_MARGIN_CONFIG[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                // MFR_CHANNEL_NOMINAL is saved per page like the other word arrays. Until it is
                // written here, it reads back as the zeros it was created with.
                case (byte)PMBusCmdCode.MFR_CHANNEL_NOMINAL:
                    if (page < MFR_CHANNEL_NOMINAL.Length && page >= 0)
                    {
                        MFR_CHANNEL_NOMINAL[page] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_TEMP_SENSOR_CONFIG:
                    // This repeats the base-13 or base-17 mapping of the OT commands.
                    // ReadOfflineData repeats it as well, and all copies must stay in step or a
                    // saved value is read from a different slot.
                    if (device == 2)
                    {
                        index = page - 17;
                    }
                    else
                    {
                        index = page - 13;
                    }
                    if (index < MFR_TEMP_SENSOR_CONFIG.Length && index >= 0)
                    {
                        MFR_TEMP_SENSOR_CONFIG[index] = (short)data;
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_GPO_CONFIG:
                    MFR_GPO_CONFIG = (short)data;
                    break;
                case (byte)PMBusCmdCode.MFR_WATCHDOG_CONFIG:
                    MFR_WATCHDOG_CONFIG = (short)data;
                    break;
            }
            // The return value reports only whether the page was out of range. Storage has already
            // happened on success, and nothing was changed on failure.
            return pageError;
        }


        /// <summary>
        /// Reads back the data to the I2Cdata array based off of the device, page, and command code received
        /// Returns a boolean for a page error
        /// </summary>
        internal bool ReadOfflineData(int device, byte page, byte commandCode, ref byte[] I2Cdata)
        {
            // The caller allocates I2Cdata. Word commands need at least 2 bytes and MFR_LOCATION,
            // MFR_DATE and MFR_SERIAL need 8; a shorter buffer makes the indexing throw
            // IndexOutOfRangeException. The ref on I2Cdata is not needed to fill it, since the
            // bytes are written into the caller's array in place.
            int index = 0;
            bool pageError = false;
            // Only the default branch clears the buffer. A known command writes just the bytes it
            // needs, and on a page error it writes nothing, so the buffer keeps its earlier
            // contents.
            switch (commandCode)
            {
                case (byte)PMBusCmdCode.ON_OFF_CONFIG:
                    // A single-byte command fills only I2Cdata[0] and leaves I2Cdata[1] and above
                    // as they were.
                    I2Cdata[0] = ON_OFF_CONFIG;
                    break;
                case (byte)PMBusCmdCode.VOUT_MARGIN_HIGH:
                    // Page is a byte, so only the upper bound is tested. Page 16 and above sets
                    // pageError.
                    if (page < VOUT_MARGIN_HIGH.Length)
                    {
                        // Words are returned little-endian, with the low byte in I2Cdata[0] and
                        // the high byte in I2Cdata[1]. For example, 2500 = 0x09C4 gives [0] = 0xC4
                        // and [1] = 0x09. The & 0xff removes sign extension from the shift, so -1
                        // gives 0xFF in both bytes.
                        I2Cdata[1] = (byte)((VOUT_MARGIN_HIGH[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((VOUT_MARGIN_HIGH[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_MARGIN_LOW:
                    if (page < VOUT_MARGIN_LOW.Length)
                    {
                        I2Cdata[1] = (byte)((VOUT_MARGIN_LOW[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((VOUT_MARGIN_LOW[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_SCALE_MONITOR:
                    if (page < VOUT_SCALE_MONITOR.Length)
                    {
                        I2Cdata[1] = (byte)((VOUT_SCALE_MONITOR[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((VOUT_SCALE_MONITOR[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.IOUT_CAL_GAIN:
                    // As in SaveToOffline, only pages 0 to 12 fit the 13-slot IOUT arrays.
                    if (page < IOUT_CAL_GAIN.Length)
                    {
                        I2Cdata[1] = (byte)((IOUT_CAL_GAIN[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((IOUT_CAL_GAIN[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_OV_FAULT_LIMIT:
                    if (page < VOUT_OV_FAULT_LIMIT.Length)
                    {
                        I2Cdata[1] = (byte)((VOUT_OV_FAULT_LIMIT[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((VOUT_OV_FAULT_LIMIT[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_OV_WARN_LIMIT:
                    if (page < VOUT_OV_WARN_LIMIT.Length)
                    {
                        I2Cdata[1] = (byte)((VOUT_OV_WARN_LIMIT[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((VOUT_OV_WARN_LIMIT[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_UV_WARN_LIMIT:
                    if (page < VOUT_UV_WARN_LIMIT.Length)
                    {
                        I2Cdata[1] = (byte)((VOUT_UV_WARN_LIMIT[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((VOUT_UV_WARN_LIMIT[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.VOUT_UV_FAULT_LIMIT:
                    if (page < VOUT_UV_FAULT_LIMIT.Length)
                    {
                        I2Cdata[1] = (byte)((VOUT_UV_FAULT_LIMIT[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((VOUT_UV_FAULT_LIMIT[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.IOUT_OC_WARN_LIMIT:
                    if (page < IOUT_OC_WARN_LIMIT.Length)
                    {
                        I2Cdata[1] = (byte)((IOUT_OC_WARN_LIMIT[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((IOUT_OC_WARN_LIMIT[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.IOUT_OC_FAULT_LIMIT:
                    if (page < IOUT_OC_FAULT_LIMIT.Length)
                    {
                        I2Cdata[1] = (byte)((IOUT_OC_FAULT_LIMIT[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((IOUT_OC_FAULT_LIMIT[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.OT_FAULT_LIMIT:
                    // This must match the mapping in SaveToOffline. For example, on device 0, page
                    // 13 reads slot 0, which holds 4500 after InitializeValues: 0x1194, returned
                    // as [0] = 0x94 and [1] = 0x11.
                    if (device == 2)
                    {
                        index = page - 17;
                    }
                    else
                    {
                        index = page - 13;
                    }
                    if (index < OT_FAULT_LIMIT.Length && index >= 0)
                    {
                        I2Cdata[1] = (byte)((OT_FAULT_LIMIT[index] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((OT_FAULT_LIMIT[index] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.OT_WARN_LIMIT:
                    if (device == 2)
                    {
                        index = page - 17;
                    }
                    else
                    {
                        index = page - 13;
                    }
                    if (index < OT_WARN_LIMIT.Length && index >= 0)
                    {
                        I2Cdata[1] = (byte)((OT_WARN_LIMIT[index] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((OT_WARN_LIMIT[index] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.POWER_GOOD_ON:
                    if (page < POWER_GOOD_ON.Length)
                    {
                        I2Cdata[1] = (byte)((POWER_GOOD_ON[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((POWER_GOOD_ON[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.POWER_GOOD_OFF:
                    if (page < POWER_GOOD_OFF.Length)
                    {
                        I2Cdata[1] = (byte)((POWER_GOOD_OFF[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((POWER_GOOD_OFF[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.TON_DELAY:
                    if (page < TON_DELAY.Length)
                    {
                        I2Cdata[1] = (byte)((TON_DELAY[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((TON_DELAY[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.TON_MAX_FAULT_LIMIT:
                    if (page < TON_MAX_FAULT_LIMIT.Length)
                    {
                        I2Cdata[1] = (byte)((TON_MAX_FAULT_LIMIT[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((TON_MAX_FAULT_LIMIT[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.TOFF_DELAY:
                    if (page < TOFF_DELAY.Length)
                    {
                        I2Cdata[1] = (byte)((TOFF_DELAY[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((TOFF_DELAY[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_LOCATION:
                    // Eight bytes go out least significant first: [0] holds bits 0 to 7 and [7]
                    // holds bits 56 to 63. For example, 0x0102030405060708 gives [0] = 0x08 and
                    // [7] = 0x01.
                    I2Cdata[0] = (byte)((MFR_LOCATION >> 0) & 0xff);
                    I2Cdata[1] = (byte)((MFR_LOCATION >> 8) & 0xff);
                    I2Cdata[2] = (byte)((MFR_LOCATION >> 16) & 0xff);
                    I2Cdata[3] = (byte)((MFR_LOCATION >> 24) & 0xff);
                    I2Cdata[4] = (byte)((MFR_LOCATION >> 32) & 0xff);
                    I2Cdata[5] = (byte)((MFR_LOCATION >> 40) & 0xff);
                    I2Cdata[6] = (byte)((MFR_LOCATION >> 48) & 0xff);
                    I2Cdata[7] = (byte)((MFR_LOCATION >> 56) & 0xff);
                    break;
                case (byte)PMBusCmdCode.MFR_DATE:
                    I2Cdata[0] = (byte)((MFR_DATE >> 0) & 0xff);
                    I2Cdata[1] = (byte)((MFR_DATE >> 8) & 0xff);
                    I2Cdata[2] = (byte)((MFR_DATE >> 16) & 0xff);
                    I2Cdata[3] = (byte)((MFR_DATE >> 24) & 0xff);
                    I2Cdata[4] = (byte)((MFR_DATE >> 32) & 0xff);
                    I2Cdata[5] = (byte)((MFR_DATE >> 40) & 0xff);
                    I2Cdata[6] = (byte)((MFR_DATE >> 48) & 0xff);
                    I2Cdata[7] = (byte)((MFR_DATE >> 56) & 0xff);
                    break;
                case (byte)PMBusCmdCode.MFR_SERIAL:
                    I2Cdata[0] = (byte)((MFR_SERIAL >> 0) & 0xff);
                    I2Cdata[1] = (byte)((MFR_SERIAL >> 8) & 0xff);
                    I2Cdata[2] = (byte)((MFR_SERIAL >> 16) & 0xff);
                    I2Cdata[3] = (byte)((MFR_SERIAL >> 24) & 0xff);
                    I2Cdata[4] = (byte)((MFR_SERIAL >> 32) & 0xff);
                    I2Cdata[5] = (byte)((MFR_SERIAL >> 40) & 0xff);
                    I2Cdata[6] = (byte)((MFR_SERIAL >> 48) & 0xff);
                    I2Cdata[7] = (byte)((MFR_SERIAL >> 56) & 0xff);
                    break;
                case (byte)PMBusCmdCode.MFR_MODE:
                    // MFR_MODE is not paged, so every page reads the same two bytes.
                    I2Cdata[1] = (byte)((MFR_MODE >> 8) & 0xff);
                    I2Cdata[0] = (byte)((MFR_MODE >> 0) & 0xff);
                    break;
                case (byte)PMBusCmdCode.MFR_PSEN_CONFIG:
                    if (page < MFR_PSEN_CONFIG.Length)
                    {
                        // Byte-array commands fill only I2Cdata[0], matching the single byte
                        // SaveToOffline keeps.
                        I2Cdata[0] = MFR_PSEN_CONFIG[page];
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_SEQ_TIMESLOT:
                    if (page < MFR_SEQ_TIMESLOT.Length)
                    {
                        I2Cdata[0] = MFR_SEQ_TIMESLOT[page];
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_NV_LOG_CONFIG:
                    // MFR_NV_LOG_CONFIG, MFR_GPO_CONFIG and MFR_WATCHDOG_CONFIG have no declared
                    // initial value, so they read as two zero bytes until something saves them.
                    I2Cdata[1] = (byte)((MFR_NV_LOG_CONFIG >> 8) & 0xff);
                    I2Cdata[0] = (byte)((MFR_NV_LOG_CONFIG >> 0) & 0xff);
                    break;
                case (byte)PMBusCmdCode.MFR_FAULT_RESPONSE:
                    // The bound is the full 16 pages whatever the device number, matching the save
                    // path.
                    if (page < MFR_FAULT_RESPONSE.Length)
                    {
                        I2Cdata[1] = (byte)((MFR_FAULT_RESPONSE[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((MFR_FAULT_RESPONSE[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_FAULT_RETRY:
                    I2Cdata[1] = (byte)((MFR_FAULT_RETRY >> 8) & 0xff);
                    I2Cdata[0] = (byte)((MFR_FAULT_RETRY >> 0) & 0xff);
                    break;
                case (byte)PMBusCmdCode.MFR_PG_DELAY:
                    I2Cdata[1] = (byte)((MFR_PG_DELAY >> 8) & 0xff);
                    I2Cdata[0] = (byte)((MFR_PG_DELAY >> 0) & 0xff);
                    break;
                case (byte)PMBusCmdCode.MFR_MARGIN_CONFIG:
                    if (page < MFR_MARGIN_CONFIG.Length)
                    {
                        I2Cdata[1] = (byte)((MFR_MARGIN_CONFIG[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((MFR_MARGIN_CONFIG[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_CHANNEL_NOMINAL:
                    if (page < MFR_CHANNEL_NOMINAL.Length)
                    {
                        I2Cdata[1] = (byte)((MFR_CHANNEL_NOMINAL[page] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((MFR_CHANNEL_NOMINAL[page] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_TEMP_SENSOR_CONFIG:
                    if (device == 2)
                    {
                        index = page - 17;
                    }
                    else
                    {
                        index = page - 13;
                    }
                    // The literal 5 matches the declared length of MFR_TEMP_SENSOR_CONFIG and must
                    // change with it. For example, device 2 with page 17 reads slot 0, which holds
                    // -32768 after InitializeValues, so [0] = 0x00 and [1] = 0x80.
                    if (index >= 0 && index < 5)
                    {
                        I2Cdata[1] = (byte)((MFR_TEMP_SENSOR_CONFIG[index] >> 8) & 0xff);
                        I2Cdata[0] = (byte)((MFR_TEMP_SENSOR_CONFIG[index] >> 0) & 0xff);
                    }
                    else
                    {
                        pageError = true;
                    }
                    break;
                case (byte)PMBusCmdCode.MFR_GPO_CONFIG:
                    I2Cdata[1] = (byte)((MFR_GPO_CONFIG >> 8) & 0xff);
                    I2Cdata[0] = (byte)((MFR_GPO_CONFIG >> 0) & 0xff);
                    break;
                case (byte)PMBusCmdCode.MFR_WATCHDOG_CONFIG:
                    I2Cdata[1] = (byte)((MFR_WATCHDOG_CONFIG >> 8) & 0xff);
                    I2Cdata[0] = (byte)((MFR_WATCHDOG_CONFIG >> 0) & 0xff);
                    break;
                default:
                    // Codes with no case here, including PAGE, zero every byte of I2Cdata and
                    // return false. A read of an unlisted command therefore looks like a stored
                    // zero, not a page error.
                    for (int i = 0; i < I2Cdata.Length; i++)
                    {
                        I2Cdata[i] = 0;
                    }
                    break;
            }
            return pageError;
        }


        // FIELDS & PROPERTIES
        // PMBus Command Code Fields
        internal byte ON_OFF_CONFIG = 0x18;

        /// <summary>
        /// Sixteen slots indexed directly by page, pages 0 to 15. Most per-page output commands
        /// below use the same size and indexing.
        /// </summary>
        internal short[] VOUT_MARGIN_HIGH = new short[16];

        internal short[] VOUT_MARGIN_LOW = new short[16];

        internal short[] VOUT_SCALE_MONITOR = new short[16];

        /// <summary>
        /// Thirteen slots, pages 0 to 12. The save and read methods reject higher pages for this
        /// command and the other IOUT arrays.
        /// </summary>
        internal short[] IOUT_CAL_GAIN = new short[13];

        internal short[] VOUT_OV_FAULT_LIMIT = new short[16];

        internal short[] VOUT_OV_WARN_LIMIT = new short[16];

        internal short[] VOUT_UV_WARN_LIMIT = new short[16];

        internal short[] VOUT_UV_FAULT_LIMIT = new short[16];

        internal short[] IOUT_OC_WARN_LIMIT = new short[13];

        internal short[] IOUT_OC_FAULT_LIMIT = new short[13];

        /// <summary>
        /// Five slots indexed by page minus a device-dependent base of 13 or 17, not by page
        /// directly.
        /// </summary>
        internal short[] OT_FAULT_LIMIT = new short[5];

        internal short[] OT_WARN_LIMIT = new short[5];

        internal short[] POWER_GOOD_ON = new short[16];

        internal short[] POWER_GOOD_OFF = new short[16];

        internal short[] TON_DELAY = new short[16];

        internal short[] TON_MAX_FAULT_LIMIT = new short[16];

        internal short[] TOFF_DELAY = new short[16];

        /// <summary>
        /// The three identity longs start with the same value and InitializeValues does not reset
        /// them. Only SaveToOffline changes them.
        /// </summary>
        internal long MFR_LOCATION = 0x3142304234303030L;

        internal long MFR_DATE = 0x3142304234303030L;

        internal long MFR_SERIAL = 0x3142304234303030L;

        /// <summary>
        /// MFR_MODE gets its value only from this initializer or from SaveToOffline;
        /// InitializeValues leaves it alone.
        /// </summary>
        internal short MFR_MODE = 0x3008;

        /// <summary>
        /// Byte arrays, unlike the short arrays around them, so saves keep 8 bits and reads return
        /// 1 byte.
        /// </summary>
        internal byte[] MFR_PSEN_CONFIG = new byte[16];

        internal byte[] MFR_SEQ_TIMESLOT = new byte[16];

        /// <summary>
        /// InitializeValues leaves slots 13 to 15 untouched when the device number is 0.
        /// </summary>
        internal short[] MFR_FAULT_RESPONSE = new short[16];

        /// <summary>
        /// MFR_FAULT_RETRY and MFR_PG_DELAY have non-zero initial values only here.
        /// InitializeValues does not change either of them.
        /// </summary>
        internal short MFR_FAULT_RETRY = 10000;

        internal short MFR_PG_DELAY = 5000;

        internal short[] MFR_MARGIN_CONFIG = new short[16];

        /// <summary>
        /// No default is assigned anywhere, so every page reads back as 0 until SaveToOffline
        /// writes it.
        /// </summary>
        internal short[] MFR_CHANNEL_NOMINAL = new short[16];

        /// <summary>
        /// Five slots, indexed the same way as the OT limit arrays. ReadOfflineData bounds it with
        /// the literal 5.
        /// </summary>
        internal short[] MFR_TEMP_SENSOR_CONFIG = new short[5];

        /// <summary>
        /// These three words default to 0 and are not touched by InitializeValues.
        /// </summary>
        internal short MFR_NV_LOG_CONFIG;

        internal short MFR_GPO_CONFIG;

        internal short MFR_WATCHDOG_CONFIG;

    }
}
