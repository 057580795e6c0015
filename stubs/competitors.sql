-- The competitors table of a match database, as the stand-in driver's SQLite file holds it.
create table competitors ( competitor_no integer primary key
                         , first_name text
                         , last_name text
                         , uspsa_prefix text
                         , uspsa_suffix text
                         , division text
                         , class text
                         , female text
                         , military text
                         , law text
                         , age text
                         , squad_no integer
                         , power_factor text
                         , reentry text
                         , pays_fee text
                         );
