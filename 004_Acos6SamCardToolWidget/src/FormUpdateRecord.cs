/*
 * A dialog that gathers the parameters of an Update Record: a record reference from a combo box,
 * one-byte hex fields for record number, SFI and length, and up to 32 data bytes. The caller reads
 * the Selected properties after the dialog closes. SelectedData and SelectedRecordNo each depend
 * on another selection, so their values change with those fields.
 */
using System;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Record reference, record number, SFI, length and data of an Update Record.
    /// </summary>
    public class FormUpdateRecord : FormParameters
    {
        private CCardCommands _cardCommands;
        private ComboBox ComboBoxRecordReference;
        private DataGridViewHex DataGridViewHexRecordNo;
        private DataGridViewHex DataGridViewHexSFI;
        private DataGridViewHex DataGridViewHexLength;
        private DataGridViewHex DataGridViewHexData;

        public FormUpdateRecord(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            this.Text = "Update Record";
            ComboBoxRecordReference = addComboBox("Record reference:", RECORD_REFERENCE.Index, RECORD_REFERENCE.First,
                RECORD_REFERENCE.Last, RECORD_REFERENCE.Next, RECORD_REFERENCE.Previous);
            DataGridViewHexRecordNo = addHexField("Record number:", 1);
            DataGridViewHexSFI = addHexField("SFI:", 1);
            DataGridViewHexLength = addHexField("Length:", 1);
            DataGridViewHexData = addHexField("Data:", 32);
            addButtons("Update");
        }

        /// <summary>
        /// The first length bytes of data, zero-padded when data is shorter.
        /// </summary>
        internal static byte[] cutData(byte[] data, byte length)
        {
            // When the sizes differ, Array.Resize copies min(old, new) bytes into a fresh array
            // and leaves the rest zero; for 3 entered bytes and length 5, the result ends with two
            // 0x00 bytes.
            Array.Resize(ref data, length);
            return data;
        }

        public RECORD_REFERENCE SelectedRecordReference { get { return (RECORD_REFERENCE)ComboBoxRecordReference.SelectedItem; } }
        /// <summary>
        /// The record number field counts only with the Index reference; First, Last, Next and
        /// Previous all yield 0.
        /// </summary>
        public byte SelectedRecordNo { get { return SelectedRecordReference == RECORD_REFERENCE.Index ? DataGridViewHexRecordNo.GetHexData()[0] : (byte)0; } }
        public byte SelectedSFI { get { return DataGridViewHexSFI.GetHexData()[0]; } }
        public byte SelectedLength { get { return DataGridViewHexLength.GetHexData()[0]; } }
        public byte[] SelectedData { get { return cutData(DataGridViewHexData.GetHexData(), SelectedLength); } }
    }
}
