namespace AlteVan {
    
    
    public partial class db5DataSet {
        
        public partial class NewWindPressureRow {
            
            /// <summary>
            /// The area column, under the spelling some callers use (AreaId).
            /// </summary>
            public int AreaID {
                get {
                    return this.AreaId;
                }
            }
        }
    }
}
