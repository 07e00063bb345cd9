/*
 * Polls a serial meter for one channel and decodes its fixed 16-byte frames into fields of the
 * form and the on-screen date and time. On the first call, and again on the call after any poll
 * that finds no bytes waiting, a 16-byte request is written to the port. When bytes are waiting,
 * all of them are read, the first byte equal to 36 is taken as a frame start, and each byte is
 * decoded by its position in the frame. The decoded parts live in form fields shared across calls.
 * Only when position 15 is reached are the two readings assembled and passed to display_fun_c1,
 * and the Date2 and Time2 labels updated.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Imaging;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms.DataVisualization.Charting;

namespace Final_DMM
{
    public partial class Two_DMM : Form
    {
        /// <summary>
        /// Meant to be called repeatedly on one open port. Nothing is returned; results land in
        /// form fields, in the call to display_fun_c1 and in the Date2 and Time2 labels.
        /// </summary>
        private void rec_data1(System.IO.Ports.SerialPort myPort)
        {
            // Any exception from writing, reading or parsing ends the call silently, leaving the
            // fields as far as decoding had got.
            try
            {
                // first1 gates the request: it is set here and cleared at the bottom when a call
                // finds nothing to read, so a request goes out on the first call and again on the
                // call after each empty poll.
                if (!first1)
                {
                    first1 = true; 
                    // The request is 16 bytes, 94 and 1 followed by zeros; a new byte array
                    // already holds zeros, so every byte after the second is zero.
                    byte[] message = new byte[16];
                    message[0] = 94;
                    message[1] = 1;
                    
                    for (int k = 2; k < 15; k++) { message[k] = 0; }
                    myPort.Write(message, 0, 16);
                }
                // All bytes waiting at this moment are read in one go, so a frame may straddle
                // this read and the next.
                if (myPort.BytesToRead > 0)
                {
                    i = 0;
                    byte[] buffer = new byte[myPort.BytesToRead];
                    myPort.Read(buffer, 0, buffer.Length);
                    if (buffer.Length > 0)
                    {
                        i = 0;
                        // Find the first byte equal to 36 as the frame start; if none is found, i
                        // ends at buffer.Length and the decode loop below does not run.
                        for (; i < buffer.Length; i++)
                        {
                            if (buffer[i] == 36)
                            {
                                break;
                            }
                        }
                        // After the start is found, the buffer is cut into back-to-back 16-byte
                        // frames with no new search for 36 between them. A final frame cut off by
                        // the buffer end updates only the fields for the bytes it had and never
                        // reaches the assembly step at position 15; its bytes are not kept for the
                        // next call.
                        while (i != buffer.Length)
                        {
                            if (i > buffer.Length)
                            {
                                break;
                            }
                            byte[] recValue_DP1 = new byte[16];
                            // j is the position within the frame and picks the decoding below,
                            // while i advances through the buffer in step.
                            for (int j = 0; (j < 16 && i < buffer.Length); j++, i++)
                            {
                                recValue_DP1[j] = buffer[i];
                                // byte_text is the lowercase hex text of the byte, used as a hex
                                // digit pair for the reading and as-is for the clock fields;
                                // binary is its 8-bit binary text for the bit fields.
                                String byte_text = Convert.ToString(recValue_DP1[j], 16);
                                String binary = Convert.ToString(recValue_DP1[j], 2);
                                // Left-pad the bit text to 8 characters, e.g. 5 gives "101" and
                                // becomes "00000101", so the fixed Substring positions below line
                                // up with bits 7 down to 0.
                                switch (binary.Length)
                                {
                                    case 1:
                                        binary = "0000000" + binary;
                                        break;
                                    case 2:
                                        binary = "000000" + binary;
                                        break;
                                    case 3:
                                        binary = "00000" + binary;
                                        break;
                                    case 4:
                                        binary = "0000" + binary;
                                        break;
                                    case 5:
                                        binary = "000" + binary;
                                        break;
                                    case 6:
                                        binary = "00" + binary;
                                        break;
                                   case 7:
                                        binary = "0" + binary;
                                        break;
                                    default:
                                        break;
                                }

                                long temp2;
                                switch (j)
                                {
                                    case 0:
                                        break;
                                    case 1:
                                        // Byte 1 is read as decimal text and split into fun_code
                                        // and fun_coun by digit count: 23 gives code "2" and count
                                        // "3"; 113 gives "11", which is replaced by "4", and count
                                        // "3"; a one-digit value such as 7 gives code "0" and
                                        // count "7".
                                        byte_text = Convert.ToString(recValue_DP1[j]);
                                        if (byte_text.Length == 0)
                                        {
                                            fun_code = "0"; fun_coun = "0";
                                        }
                                        else if (byte_text.Length == 2)
                                        {
                                            fun_code = byte_text.Substring(0, 1);
                                            fun_coun = byte_text.Substring(1, 1);
                                        }
                                        else if (byte_text.Length == 3)
                                        {
                                            fun_code = byte_text.Substring(0, 2);
                                            fun_coun = byte_text.Substring(2, 1);
                                            if (fun_code.CompareTo("11") == 0)
                                            {
                                                fun_code = "4";
                                            }
                                            else if (fun_code.CompareTo("10") == 0)
                                            {
                                                fun_code = "10";
                                            }
                                        }
                                        else
                                        {
                                            fun_coun = byte_text;
                                            fun_code = "0";
                                        }
                                        break;
                                    case 2:
                                        // binary is always 8 characters after padding, so only
                                        // the Length == 8 branch runs. Bit 7 is the sign and the
                                        // low 7 bits form the top of the value; e.g. 0x85 gives
                                        // sign 1 and ten_thu "5".
                                        if (binary.CompareTo("0") == 0)
                                        {
                                            sign = 0; ten_thu = "0";
                                        }
                                        else if (binary.Length == 8)
                                        {
                                            sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                                            temp2 = Convert.ToInt64(binary.Substring(1, 7), 2);
                                            ten_thu = Convert.ToString(temp2, 16);
                                        }
                                        else
                                        {
                                            temp2 = Convert.ToInt64(binary, 2);
                                            ten_thu = Convert.ToString(temp2, 16);
                                        }
                                        break;
                                    case 3:
                                        // Bytes 3 and 4 keep their hex text, so each one adds its
                                        // two hex digits to the main reading.
                                        thu_hun = byte_text.PadLeft(2, '0');
                                        break;
                                    case 4:
                                        ten_uni = byte_text.PadLeft(2, '0');
                                        break;
                                    case 5:
                                        // Byte 5 is decoded like byte 2 but for the sub reading:
                                        // bit 7 to sub_sign and the low 7 bits as hex text to
                                        // sub_ten_thu.
                                        if (binary.CompareTo("0") == 0)
                                        {
                                            sub_sign = 0; sub_ten_thu = "0";
                                        }
                                        else if (binary.Length == 8)
                                        {
                                            sub_sign= Convert.ToInt64(binary.Substring(0, 1), 2);
                                            temp2 = Convert.ToInt64(binary.Substring(1, 7), 2);
                                            sub_ten_thu = Convert.ToString(temp2, 16);
                                        }
                                        else
                                        {
                                            temp2 = Convert.ToInt64(binary, 2);
                                            sub_ten_thu = Convert.ToString(temp2, 16);
                                        }
                                        break;
                                    case 6:
                                        sub_thu_hun = byte_text.PadLeft(2, '0');
                                        break;
                                    case 7:
                                        sub_ten_uni = byte_text.PadLeft(2, '0');
                                        break;
                                    case 8:
                                        // After padding, binary always has 8 characters, so the
                                        // else branch is the one that runs.
                                        if (binary.Length == 1)
                                        {
                                            clamp_ratio = "0";
                                            flag_sub_data = "0";
                                            hold = "0";
                                            rel_key = "0";
                                            min_max_avg = "0";
                                        }
                                        else
                                        {
                                            // The top three bits go to clamp_ratio, the next to
                                            // flag_sub_data, then hold and rel_key, and the low
                                            // two to min_max_avg; e.g. 0x2E, "00101110", gives
                                            // "001", "0", "1", "1" and "10".
                                            clamp_ratio = binary.Substring(0, 3);
                                            flag_sub_data = binary.Substring(3, 1);
                                            if (binary.Substring(4, 1).CompareTo("1") == 0)
                                                hold = "1";
                                            else
                                                hold = "0";
                                            if (binary.Substring(5, 1).CompareTo("1") == 0)
                                                rel_key = "1";
                                            else
                                                rel_key = "0";
                                            min_max_avg = binary.Substring(6, 2);
                                        }
                                        break;
                                    case 9:
                                        // Byte 9 is split like byte 1 by decimal digit count: 45
                                        // gives pre_rng "4" and sub_pre_rng "5"; one- or
                                        // three-digit values such as 7 or 120 go whole into
                                        // sub_pre_rng with pre_rng "0".
                                        byte_text = Convert.ToString(recValue_DP1[j]);
                                        if (byte_text.Length == 0)
                                        {
                                            pre_rng = "0";
                                            sub_pre_rng = "0";
                                        }
                                        else if (byte_text.Length == 2)
                                        {
                                            pre_rng = byte_text.Substring(0, 1);
                                            sub_pre_rng = byte_text.Substring(1, 1);
                                        }
                                        else if (byte_text.Length > 1)
                                        {
                                            sub_pre_rng = byte_text;
                                            pre_rng = "0";
                                        }
                                        else
                                        {
                                            sub_pre_rng = byte_text; 
                                            pre_rng = "0";
                                        }
                                        break;
                                    case 10:
                                        // Bytes 10 to 14 keep their unpadded lowercase hex text,
                                        // so 0x09 shows as "9" and 0x30 as "30" in the labels.
                                        hr = byte_text;
                                        break;
                                    case 11:
                                        min = byte_text;
                                        break;
                                    case 12:
                                        sec = byte_text;
                                        break;
                                    case 13:
                                        dat = byte_text;
                                        break;
                                    case 14:
                                        month = byte_text;
                                        break;
                                    case 15:
                                        // Bit 6 goes to mma_dis_flag, bit 5 to auto_man, bits 4
                                        // and 3 to scale_factor and bits 2 and 1 to sub_dp_disp;
                                        // bits 7 and 0 are not read.
                                        mma_dis_flag = binary.Substring(1, 1);
                                        auto_man = binary.Substring(2, 1);
                                        scale_factor = binary.Substring(3, 2);
                                        sub_dp_disp = binary.Substring(5, 2);
                                        break;
                                    default:
                                        break;
                                }
                                // The last byte of a frame triggers assembly, using the fields set
                                // from bytes 2 to 7; if this frame ran short, fields from an
                                // earlier frame can fill the gaps.
                                if (j == 15)
                                {
                                    // The three hex parts are joined and parsed as one hex number:
                                    // ten_thu "5", thu_hun "12" and ten_uni "34" give "51234",
                                    // which is 332340. The sign bits are not part of this value;
                                    // they stay in sign and sub_sign.
                                    String tempr1 = ten_thu + thu_hun + ten_uni;
                                    long result_in1 = Convert.ToInt64(tempr1, 16);
                                    String tempr2 = sub_ten_thu + sub_thu_hun + sub_ten_uni;
                                    long result_in2 = Convert.ToInt64(tempr2, 16);
                                    
                                    display_fun_c1(result_in1,result_in2);
                                  
                                    // The frame carries no year, so the current system year is
                                    // appended to the received day and month text.
                                    Date2.Text = dat.ToString() + "/" + month.ToString() + "/" +System.DateTime.Now.Year.ToString();
                                    Time2.Text = hr.ToString() + ":" + min.ToString() + ":" + sec.ToString();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An empty poll clears first1, so the next call sends the request again.
                    first1 = false;
                }
            }
            catch(Exception e)
            {
            }
            finally { }
           
        }
    }
}
