/*
 * Builds a binary memory map: a table of pointers, one per ePointer slot, followed by the data
 * area of each slot. The constructor fills every slot with a PointerFree and then replaces the
 * known slots with their specific pointer types. GetMap initializes slot 0 and assigns addresses
 * from 94 upward to each non-empty item. It joins the pointer table and the data, pads to an even
 * length and writes the total length into bytes 6 and 7. It then stores an XOR checksum just after
 * slot 0's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObvaRo.Tools;
using LannoTro.Setting.Pointer;

namespace LannoTro.Setting
{
    public class SettingMapPointer
    {

        #region Get/Set
        /// <summary>
        /// Indexed by ePointer; the constructor sizes it to ePointer.TOT and fills every entry, so
        /// no slot is null until Items is replaced.
        /// </summary>
        PointerBase[] m_items;
        public PointerBase[] Items { get { return m_items; } set { m_items = value; } }
        #endregion

        #region Constructor
        public SettingMapPointer()
        {
            Items = new PointerBase[(int)ePointer.TOT];

            // Every slot first gets a PointerFree, so the slots not overwritten below, the Free_
            // ones, keep it.
            for (int i = 0; i < (int)ePointer.TOT; i++)
            {
                Items[i] = new PointerFree();
            }

            Items[(int)ePointer.ModelConfigurationArea] = new PointerModelConfigurationArea();
            Items[(int)ePointer.EndMap] = new PointerEndMap();
            Items[(int)ePointer.CheckFieldArea] = new PointerCheckFieldArea();
            // The number passed to each PointerPhysicalInput, PointerPhysicalOutput and
            // PointerGeneralOutput matches the _N suffix of its slot.
            Items[(int)ePointer.PhysicalInput_1] = new PointerPhysicalInput(1);
            Items[(int)ePointer.PhysicalInput_2] = new PointerPhysicalInput(2);
            Items[(int)ePointer.PhysicalInput_3] = new PointerPhysicalInput(3);
            Items[(int)ePointer.PhysicalInput_4] = new PointerPhysicalInput(4);
            Items[(int)ePointer.PhysicalInput_5] = new PointerPhysicalInput(5);
            Items[(int)ePointer.PhysicalInput_6] = new PointerPhysicalInput(6);
            
            Items[(int)ePointer.PhysicalOutput_1] = new PointerPhysicalOutput(1);
            Items[(int)ePointer.PhysicalOutput_2] = new PointerPhysicalOutput(2);
            Items[(int)ePointer.PhysicalOutput_3] = new PointerPhysicalOutput(3);
            Items[(int)ePointer.PhysicalOutput_4] = new PointerPhysicalOutput(4);
            Items[(int)ePointer.PhysicalOutput_5] = new PointerPhysicalOutput(5);
            Items[(int)ePointer.PhysicalOutput_6] = new PointerPhysicalOutput(6);

            Items[(int)ePointer.LED_On_Off_Pattern] = new PointerLED_On_Off_Pattern();
            Items[(int)ePointer.LED_Pattern] = new PointerLED_Pattern();

            Items[(int)ePointer.Formule] = new PointerFormulas();
            
            Items[(int)ePointer.ProtocolOutgoingVar] = new PointerProtocolOutgoingVar();
            Items[(int)ePointer.ProtocolIncomingMsgData] = new PointerProtocolIncomingMsgData();
            Items[(int)ePointer.ProtocolIncomingMsgNoData] = new PointerProtocolIncomingMsgNoData();

            Items[(int)ePointer.Command] = new PointerCommand();
            Items[(int)ePointer.Proposition] = new PointerProposition();
            Items[(int)ePointer.Expression] = new PointerExpression();
            Items[(int)ePointer.ServiceVariables] = new PointerServiceVariables();
            Items[(int)ePointer.ServiceParameters] = new PointerServiceParameters();
            Items[(int)ePointer.ProtocolMappingVariable] = new PointerProtocolMappingVariable();
            Items[(int)ePointer.StoragaMenu] = new PointerStoragaMenu();
            Items[(int)ePointer.Basket] = new PointerBasket();


            Items[(int)ePointer.GeneralOutput_1] = new PointerGeneralOutput(1);
            Items[(int)ePointer.GeneralOutput_2] = new PointerGeneralOutput(2);
            Items[(int)ePointer.GeneralOutput_3] = new PointerGeneralOutput(3);
            Items[(int)ePointer.GeneralOutput_4] = new PointerGeneralOutput(4);
            Items[(int)ePointer.GeneralOutput_5] = new PointerGeneralOutput(5);
            Items[(int)ePointer.GeneralOutput_6] = new PointerGeneralOutput(6);
            Items[(int)ePointer.GeneralOutput_7] = new PointerGeneralOutput(7);
            Items[(int)ePointer.GeneralOutput_8] = new PointerGeneralOutput(8);
        }
        #endregion

        #region Method
        #endregion


        public byte[] GetMap()
        {
            List<byte> output = new List<byte>();

            // Two parallel lists per slot, one for the pointer and one for the data, kept at the
            // same index so GetList joins each group in slot order.
            List<List<byte>> ListOfMapPointer = new List<List<byte>>();
            List<List<byte>> ListOfMapData = new List<List<byte>>();

            // Address given to the first data area; it advances by each placed item's GetSize, so
            // pointers line up with the data only while GetSize equals the length GetDataArea
            // returns.
            ushort ushortBaseAddress = 94;

            for (int i = 0; i < Items.Length; i++)
            {
                ListOfMapPointer.Add(new List<byte>());                
                ListOfMapData.Add(new List<byte>());
                // An exception from one slot is swallowed, leaving that slot's lists as filled up
                // to the throw, and the loop goes on with the next slot.
                try
                {
                    PointerBase PB = Items[i];
                    // Every pointer starts as the ushort.MaxValue placeholder, which empty items
                    // keep.
                    ListOfMapPointer[i].AddRange(ByteArray.Get(ushort.MaxValue));
                    // Slot 0's data is skipped here and added only after its Initialize call
                    // below.
                    if (i != 0)
                        ListOfMapData[i].AddRange(PB.GetDataArea());
                }
                catch (Exception)
                {
                }
            }


            #region PointerArea Build
            // Header Configuration

            Items[0].Initialize();
            // Slot 0 always gets the base address 94, whether or not it is empty.
            ListOfMapPointer[0].Clear();                                    // Clear list
            ListOfMapPointer[0].AddRange(ByteArray.Get(ushortBaseAddress)); // Get pointer
            ListOfMapData[0].AddRange(Items[0].GetDataArea());
            // After this add, the address points just past slot 0's data, and that position is
            // kept as the checksum location.
            ushortBaseAddress += Items[0].GetSize();    // Adding lenght

            // Pointer of checksum
            ushort ushortCheckSumAddress = ushortBaseAddress;


            // Pointer data
            for (int i = 1; i < ListOfMapPointer.Count; i++)
            {
                // Empty items keep the placeholder and do not advance the address; e.g. a
                // non-empty item of size 10 placed at 120 moves the next address to 130.
                if (!Items[i].IsEmpty())
                {
                    ListOfMapPointer[i].Clear();                                    // Clear list
                    ListOfMapPointer[i].AddRange(ByteArray.Get(ushortBaseAddress)); // Get pointer                    
                    ushortBaseAddress += Items[i].GetSize();    // Adding lenght
                }
            }
            #endregion
   
            #region PointerArea conversion: IList<List<byte>> ---> byte[]
            // Pointer table first, then all data areas, both in slot order.
            output.AddRange(GetList(ListOfMapPointer));
            output.AddRange(GetList(ListOfMapData));
            #endregion            


            #region Customization
            // Pads to an even length, e.g. 301 bytes become 302.
            if (output.Count % 2 != 0)
                output.Add(0);
            
            // Lenght Pointer
            int startIndex = 6;
            // Writes the final, padded length before the checksum is computed, so the sum covers
            // these two bytes.
            output[startIndex] = ByteArray.GetHigh(output.Count);
            output[startIndex + 1] = ByteArray.GetLow(output.Count);

            // Set checksum
            ushort checkSum = PointerCheckFieldArea.GetSumXOR(output);
            // The checksum is summed over the whole map, including the bytes at this position as
            // they stood before being overwritten.
            output[ushortCheckSumAddress] = ByteArray.GetHigh(checkSum);
            output[ushortCheckSumAddress + 1] = ByteArray.GetLow(checkSum);
            #endregion

            return output.ToArray();
        }

        /// <summary>
        /// Concatenates the inner lists in order; an empty outer list gives an empty result.
        /// </summary>
        private List<byte> GetList(List<List<byte>> listOfList)
        {
            List<byte> output = new List<byte>();

            foreach (List<byte> list in listOfList)
            {
                output.AddRange(list);               
            }

            return output;
        }
    }
}
