/*
 * Holds a byte buffer and splits it into fixed-size blocks, each recording its position in the
 * list and its starting byte address. Split rebuilds BlockList and then calls StartAddress(0).
 * StartAddress assigns consecutive addresses from the block sizes and can be called again to move
 * the whole set to another base address.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace RendaLia
{
    public class FileManager
    {
        private List<byte> m_buffer = new List<byte>();
        public long Size { get { return m_buffer.Count; } }

        private List<Block> m_blockList = new List<Block>();
        public List<Block> BlockList { get { return m_blockList; } set { m_blockList = value; } }

        public FileManager()
        {
            m_buffer = new List<byte>();
        }

        public FileManager(IEnumerable<byte> buffer)
            : this()
        {
            m_buffer = new List<byte>(buffer);
        }

        /// <summary>
        /// Example: 10 bytes with sizeBlock 4 give blocks of 4, 4 and 2 bytes at addresses 0, 4 and
        /// 8.
        /// </summary>
        public void Split(int sizeBlock)
        {
            m_blockList = new List<Block>();
            Block block = new Block();
            int indexInsert = -1;

            for (int i = 0; i < m_buffer.Count; i++)
            {
                if (indexInsert == -1)
                {
                    block = new Block();
                    m_blockList.Add(block);
                    block.Index = (byte)m_blockList.IndexOf(block);
                }

                if (indexInsert < sizeBlock - 1)
                {
                    block.Add(m_buffer[i]);
                    indexInsert++;
                }
                else
                {
                    // When a block is full, the counter resets and i steps back, so the same byte
                    // opens the next block on the next pass.
                    indexInsert = -1;
                    i--;
                }
            }

            StartAddress(0);
        }

        public void StartAddress(int address)
        {
            foreach (Block block in BlockList)
            {
                block.Address = address;
                address += block.Count;
            }
        }

        public byte[] GetBuffer()
        {
            return m_buffer.ToArray();
        }

        /// <summary>
        /// A block is itself the list of its bytes, so Count is its length.
        /// </summary>
        public class Block : List<byte>
        {
            private byte m_index;
            public byte Index { get { return m_index; } set{m_index = value;} }

            private int m_address;
            public int Address { get { return m_address; } set { m_address = value; } }
        }
    }
}
