/*
 * Holds one bus stop's ID, name, X and Y coordinates and integer status as a mutable record. A
 * stop can be built whole with the five-value constructor, built from an ID alone, or built empty
 * and then filled through its properties.
 */
namespace BusMapProject.BUS.DataTransferObject
{
    /// <summary>
    /// Transfer data of Bus Stop
    /// </summary>
    public class BusStopDTO
    {
        private string strBusStopID;
        private string strBusStopName;
        private float fBusStopCoorX;
        private float fBusStopCoorY;
        private int iBusStopStatus;

        public BusStopDTO(string ID, string Name, float x, float y, int stt)
    {
       strBusStopID = ID;
       strBusStopName = Name;
       fBusStopCoorX = x;
       fBusStopCoorY = y;
       iBusStopStatus = stt;
    }
	/// <summary>
	/// Sets only the ID: the name stays null, and the coordinates and status stay zero.
	/// </summary>
	public BusStopDTO(string nodein)
	{
		strBusStopID = nodein;	
	}
	
	/// <summary>
	/// Has the same effect as the BusStopID setter.
	/// </summary>
	public void setnode(string nodein)
	{
		strBusStopID = nodein;	
	}

        /// <summary>
        /// Leaves every field at its default (null strings, zero numbers) until the properties are
        /// set.
        /// </summary>
        public BusStopDTO() { }

        public string BusStopID
        {
            get { return strBusStopID; }
            set { strBusStopID = value; }
        }

        public string BusStopName
        {
            get { return strBusStopName;   }
            set { strBusStopName = value;  }
        }

        public float BusStopCoorX
        {
            get { return fBusStopCoorX;   }
            set { fBusStopCoorX = value;  }
        }

        public float BusStopCoorY
        {
            get { return fBusStopCoorY;   }
            set { fBusStopCoorY = value;  }
        }

        public int BusStopStatus
        {
            get { return iBusStopStatus;   }
            set { iBusStopStatus = value;  }
        }
    }
}
