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
        
        public partial class FrostingCoefficientRow {
            
            /// <summary>
            /// The outdoor dry-bulb column (Odoor_DBT), under the name the load calculation uses.
            /// </summary>
            public double OutDBT_H {
                get {
                    return this.Odoor_DBT;
                }
            }
        }
    }
}
